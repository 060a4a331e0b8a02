/*
 * Repository contract for int-keyed SurveyActivityStatus models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Survey.SurveyActivityStatus;

public interface ISurveyActivityStatusRepository : IGenericRepository<Model.Survey.SurveyActivityStatus, int>
{
}
