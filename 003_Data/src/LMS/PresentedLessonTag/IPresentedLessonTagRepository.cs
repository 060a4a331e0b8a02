/*
 * Int-keyed generic repository contract for PresentedLessonTag, with no members of its own.
 */
using Data.Repository;

namespace Data.LMS.PresentedLessonTag;

public interface IPresentedLessonTagRepository : IGenericRepository<Model.LMS.PresentedLessonTag, int>
{
}
