/*
 * Repository contract for int-keyed SurveyScoreLog models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Survey.SurveyScoreLog;

public interface ISurveyScoreLogRepository : IGenericRepository<Model.Survey.SurveyScoreLog, int>
{
}
