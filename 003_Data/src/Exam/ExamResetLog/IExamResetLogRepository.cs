/*
 * Int-keyed generic repository contract for ExamResetLog, with no members of its own.
 */
using Data.Repository;

namespace Data.Exam.ExamResetLog;

public interface IExamResetLogRepository : IGenericRepository<Model.Exam.ExamResetLog, int>
{
}
