/*
 * Int-keyed generic repository contract for PresentedLessonActivity, with no members of its own.
 */
using Data.Repository;

namespace Data.LMS.PresentedLessonActivity;

public interface IPresentedLessonActivityRepository : IGenericRepository<Model.LMS.PresentedLessonActivity, int>
{
}
