/*
 * Repository contract for int-keyed QuestionAnswer models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.QA.QuestionAnswer;

public interface IQuestionAnswerRepository : IGenericRepository<Model.QA.QuestionAnswer, int>
{
}
