/*
 * Exposes PresentedLessonTag records through the generic repository, with no queries of its own.
 */
using Data.Repository;
using Model.LMS;

namespace Data.LMS.PresentedLessonTag
{
    public class PresentedLessonTagRepository : GenericRepository<Model.LMS.PresentedLessonTag, int>, IPresentedLessonTagRepository
    {
    }
}
