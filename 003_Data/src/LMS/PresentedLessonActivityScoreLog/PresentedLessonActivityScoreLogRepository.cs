/*
 * Exposes PresentedLessonActivityScoreLog records through the generic repository, adding no
 * queries of its own here.
 */
using Data.Repository;
using Model.LMS;

namespace Data.LMS.PresentedLessonActivityScoreLog
{
    public class PresentedLessonActivityScoreLogRepository : GenericRepository<Model.LMS.PresentedLessonActivityScoreLog, int>, IPresentedLessonActivityScoreLogRepository
    {
    }
}
