/*
 * Exposes PresentedLessonLogo records through the generic repository, with no queries of its own.
 */
using Data.Repository;
using Model.LMS;

namespace Data.LMS.PresentedLessonLogo
{
    public class PresentedLessonLogoRepository : GenericRepository<Model.LMS.PresentedLessonLogo, int>, IPresentedLessonLogoRepository
    {
    }
}
