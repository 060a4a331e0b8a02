/*
 * Data access for SurveyAnswer rows, entirely inherited from GenericRepository.
 */
using Model.Survey;

namespace Data.Survey.SurveyAnswer
{
    public class SurveyAnswerRepository : Repository.GenericRepository<Model.Survey.SurveyAnswer, int>, ISurveyAnswerRepository
    {
    }
}
