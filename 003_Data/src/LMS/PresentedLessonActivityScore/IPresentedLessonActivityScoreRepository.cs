/*
 * Int-keyed generic repository contract for PresentedLessonActivityScore, with no members of its
 * own.
 */
using Data.Repository;

namespace Data.LMS.PresentedLessonActivityScore;

public interface IPresentedLessonActivityScoreRepository : IGenericRepository<Model.LMS.PresentedLessonActivityScore, int>
{
}
