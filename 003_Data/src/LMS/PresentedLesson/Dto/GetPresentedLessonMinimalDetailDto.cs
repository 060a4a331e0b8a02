/*
 * Carries a presented lesson's image name, title and progress value.
 */
namespace Data.LMS.PresentedLesson.Dto
{
    public class GetPresentedLessonMinimalDetailDto
    {
        public string? ImageName { get; set; }
        public string? Title { get; set; }
        public float Progress { get; set; }
    }
}
