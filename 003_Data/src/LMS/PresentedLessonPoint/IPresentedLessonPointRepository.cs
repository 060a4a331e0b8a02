/*
 * Int-keyed generic repository contract for PresentedLessonPoint, with no members of its own.
 */
using Data.Repository;

namespace Data.LMS.PresentedLessonPoint;

public interface IPresentedLessonPointRepository : IGenericRepository<Model.LMS.PresentedLessonPoint, int>
{
}
