/*
 * Exposes PresentedLessonScore records through the generic repository, with no queries of its own.
 */
using Data.Repository;
using Model.LMS;

namespace Data.LMS.PresentedLessonScore
{
    public class PresentedLessonScoreRepository : GenericRepository<Model.LMS.PresentedLessonScore, int>, IPresentedLessonScoreRepository
    {
    }
}
