/*
 * Int-keyed generic repository contract for ExamActivityStatus, with no members of its own.
 */
using Data.Repository;

namespace Data.Exam.ExamActivityStatus;

public interface IExamActivityStatusRepository : IGenericRepository<Model.Exam.ExamActivityStatus, int>
{
}
