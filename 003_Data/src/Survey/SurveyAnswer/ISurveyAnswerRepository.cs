/*
 * Repository contract for int-keyed SurveyAnswer models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Survey.SurveyAnswer;

public interface ISurveyAnswerRepository : IGenericRepository<Model.Survey.SurveyAnswer, int>
{
}
