/*
 * Int-keyed generic repository contract for ExamScoreLog, with no members of its own.
 */
using Data.Repository;

namespace Data.Exam.ExamScoreLog;

public interface IExamScoreLogRepository : IGenericRepository<Model.Exam.ExamScoreLog, int>
{
}
