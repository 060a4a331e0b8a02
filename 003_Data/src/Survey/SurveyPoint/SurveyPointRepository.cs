/*
 * Data access for SurveyPoint rows, entirely inherited from GenericRepository.
 */
using Model.Survey;

namespace Data.Survey.SurveyPoint
{
    public class SurveyPointRepository : Repository.GenericRepository<Model.Survey.SurveyPoint, int>, ISurveyPointRepository
    {
    }
}
