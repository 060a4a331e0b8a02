/*
 * Exposes PresentedLessonPoint records through the generic repository, with no queries of its own.
 */
using Data.Repository;
using Model.LMS;

namespace Data.LMS.PresentedLessonPoint
{
    public class PresentedLessonPointRepository : GenericRepository<Model.LMS.PresentedLessonPoint, int>, IPresentedLessonPointRepository
    {
    }
}
