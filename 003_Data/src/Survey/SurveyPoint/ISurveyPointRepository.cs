/*
 * Repository contract for int-keyed SurveyPoint models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Survey.SurveyPoint;

public interface ISurveyPointRepository : IGenericRepository<Model.Survey.SurveyPoint, int>
{
}
