/*
 * Holds one offering's id, title and price for GetPresentedLessonTakeCourses.
 */
namespace Data.LMS.TakeCourse.Dto;

public class TakeCourseDto
{
    public int TakeCourseId { get; set; }
    public string Title { get; set; }
    public float Price { get; set; }
}
