/*
 * Data access for SurveyQuestion rows, entirely inherited from GenericRepository.
 */
using Model.Survey;

namespace Data.Survey.SurveyQuestion
{
    public class SurveyQuestionRepository : Repository.GenericRepository<Model.Survey.SurveyQuestion, int>, ISurveyQuestionRepository
    {
    }
}
