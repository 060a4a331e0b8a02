/*
 * Int-keyed generic repository contract for PresentedLessonCalendar, with no members of its own.
 */
using Data.Repository;

namespace Data.LMS.PresentedLessonCalendar;

public interface IPresentedLessonCalendarRepository : IGenericRepository<Model.LMS.PresentedLessonCalendar, int>
{
}
