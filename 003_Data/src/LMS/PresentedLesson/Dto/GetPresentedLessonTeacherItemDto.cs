/*
 * Holds one teacher of a presented lesson: user id, names and profile image.
 */
namespace Data.LMS.PresentedLesson.Dto
{
    public class GetPresentedLessonTeacherItemDto
    {
        public int UserId { get; set; }
        public string? FirstName { get; set; }
        public string? LastName { get; set; }
        public string? ImageProfile { get; set; }
    }
}
