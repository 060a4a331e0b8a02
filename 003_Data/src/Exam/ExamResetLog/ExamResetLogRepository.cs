/*
 * Exam reset logs use only inherited generic repository operations.
 */
using Data.Repository;

namespace Data.Exam.ExamResetLog;

public class ExamResetLogRepository : GenericRepository<Model.Exam.ExamResetLog, int>, IExamResetLogRepository { }
