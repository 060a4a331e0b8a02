/*
 * Exposes PresentedLessonCalendar records through the generic repository, with no queries of its
 * own.
 */
using Data.Repository;
using Model.LMS;

namespace Data.LMS.PresentedLessonCalendar
{
    public class PresentedLessonCalendarRepository : GenericRepository<Model.LMS.PresentedLessonCalendar, int>, IPresentedLessonCalendarRepository
    {
    }
}
