/*
 * Exposes PresentedLessonProgress records through the generic repository, with no queries of its
 * own.
 */
using Data.Repository;
using Model.LMS;

namespace Data.LMS.PresentedLessonProgress
{
    public class PresentedLessonProgressRepository : GenericRepository<Model.LMS.PresentedLessonProgress, int>, IPresentedLessonProgressRepository
    {
    }
}
