/*
 * Repository contract for int-keyed SurveyQuestion models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Survey.SurveyQuestion;

public interface ISurveyQuestionRepository : IGenericRepository<Model.Survey.SurveyQuestion, int>
{
}
