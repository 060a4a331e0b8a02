/*
 * Data access for SurveyActivityStatus rows, entirely inherited from GenericRepository.
 */
using Model.Survey;

namespace Data.Survey.SurveyActivityStatus
{
    public class SurveyActivityStatusRepository : Repository.GenericRepository<Model.Survey.SurveyActivityStatus, int>, ISurveyActivityStatusRepository
    {
    }
}
