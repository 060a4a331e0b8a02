/*
 * Maps LMS.PresentedLessonCalendar rows, each linking a DepartmentCalendarId to a
 * PresentedLessonId under its own PresentedLessonCalendarId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.LMS;

[Table(nameof(PresentedLessonCalendar), Schema = "LMS")]
public class PresentedLessonCalendar : BaseModel
{
    public int PresentedLessonCalendarId { get; set; }
    public int DepartmentCalendarId { get; set; }
    public int PresentedLessonId { get; set; }
}
