/*
 * Exposes PresentedLessonCategory records through the generic repository, with no queries of its
 * own.
 */
using Data.Repository;
using Model.LMS;

namespace Data.LMS.PresentedLessonCategory
{
    public class PresentedLessonCategoryRepository : GenericRepository<Model.LMS.PresentedLessonCategory, int>, IPresentedLessonCategoryRepository
    {
    }
}
