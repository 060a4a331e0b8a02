/*
 * Exposes PresentedLessonActivity records through the generic repository, with no queries of its
 * own.
 */
using Data.Repository;
using Model.LMS;

namespace Data.LMS.PresentedLessonActivity
{
    public class PresentedLessonActivityRepository : GenericRepository<Model.LMS.PresentedLessonActivity, int>, IPresentedLessonActivityRepository
    {
    }
}
