/*
 * Data access for SurveyScore rows, entirely inherited from GenericRepository.
 */
using Model.Survey;

namespace Data.Survey.SurveyScore
{
    public class SurveyScoreRepository : Repository.GenericRepository<Model.Survey.SurveyScore, int>, ISurveyScoreRepository
    {
    }
}
