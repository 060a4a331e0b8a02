/*
 * Int-keyed generic repository contract for PresentedLessonActivityScoreLog, with no members of
 * its own.
 */
using Data.Repository;

namespace Data.LMS.PresentedLessonActivityScoreLog;

public interface IPresentedLessonActivityScoreLogRepository : IGenericRepository<Model.LMS.PresentedLessonActivityScoreLog, int>
{
}
