/*
 * Int-keyed generic repository contract for Question, with no members of its own.
 */
using Data.Repository;

namespace Data.Exam.Question;

public interface IQuestionRepository : IGenericRepository<Model.Exam.Question, int>
{
}
