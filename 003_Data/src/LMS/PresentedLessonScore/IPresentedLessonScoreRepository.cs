/*
 * Int-keyed generic repository contract for PresentedLessonScore, with no members of its own.
 */
using Data.Repository;

namespace Data.LMS.PresentedLessonScore;

public interface IPresentedLessonScoreRepository : IGenericRepository<Model.LMS.PresentedLessonScore, int>
{
}
