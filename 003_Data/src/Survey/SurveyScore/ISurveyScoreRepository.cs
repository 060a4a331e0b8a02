/*
 * Repository contract for int-keyed SurveyScore models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Survey.SurveyScore;

public interface ISurveyScoreRepository : IGenericRepository<Model.Survey.SurveyScore, int>
{
}
