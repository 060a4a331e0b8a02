/*
 * Carries one prerequisite lesson's title and id.
 */
namespace Data.LMS.TakeCoursePrerequisite.Dto
{
    public class GetPrerequisiteByTakeCourseIdDto
    {
        public string PresentedLessonTitle { get; set; }
        public int PresentedLessonId { get; set; }
    }
}
