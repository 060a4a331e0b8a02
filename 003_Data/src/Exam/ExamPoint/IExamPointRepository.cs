/*
 * Int-keyed generic repository contract for ExamPoint, with no members of its own.
 */
using Data.Repository;

namespace Data.Exam.ExamPoint;

public interface IExamPointRepository : IGenericRepository<Model.Exam.ExamPoint, int>
{
}
