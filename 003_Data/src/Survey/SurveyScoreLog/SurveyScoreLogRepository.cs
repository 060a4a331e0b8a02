/*
 * Data access for SurveyScoreLog rows, entirely inherited from GenericRepository.
 */
using Model.Survey;

namespace Data.Survey.SurveyScoreLog
{
    public class SurveyScoreLogRepository : Repository.GenericRepository<Model.Survey.SurveyScoreLog, int>, ISurveyScoreLogRepository
    {
    }
}
