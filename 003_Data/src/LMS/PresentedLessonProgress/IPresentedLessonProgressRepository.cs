/*
 * Int-keyed generic repository contract for PresentedLessonProgress, with no members of its own.
 */
using Data.Repository;

namespace Data.LMS.PresentedLessonProgress;

public interface IPresentedLessonProgressRepository : IGenericRepository<Model.LMS.PresentedLessonProgress, int>
{
}
