/*
 * Exam score logs use only inherited generic repository operations.
 */
using Data.Repository;

namespace Data.Exam.ExamScoreLog;

public class ExamScoreLogRepository : GenericRepository<Model.Exam.ExamScoreLog, int>, IExamScoreLogRepository { }
