/*
 * Exposes PresentedLessonActivityScore records through the generic repository, adding no queries
 * of its own.
 */
using Data.Repository;
using Model.LMS;

namespace Data.LMS.PresentedLessonActivityScore
{
    public class PresentedLessonActivityScoreRepository : GenericRepository<Model.LMS.PresentedLessonActivityScore, int>, IPresentedLessonActivityScoreRepository
    {
    }
}
