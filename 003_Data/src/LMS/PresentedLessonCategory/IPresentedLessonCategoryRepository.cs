/*
 * Int-keyed generic repository contract for PresentedLessonCategory, with no members of its own.
 */
using Data.Repository;

namespace Data.LMS.PresentedLessonCategory;

public interface IPresentedLessonCategoryRepository : IGenericRepository<Model.LMS.PresentedLessonCategory, int>
{
}
