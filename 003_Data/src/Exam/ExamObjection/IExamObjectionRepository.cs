/*
 * Int-keyed generic repository contract for ExamObjection, with no members of its own.
 */
using Data.Repository;

namespace Data.Exam.ExamObjection;

public interface IExamObjectionRepository : IGenericRepository<Model.Exam.ExamObjection, int>
{
}
