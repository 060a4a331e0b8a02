/*
 * Carries summary information for a presented lesson: title, description, id, image, term and
 * department titles, and optional end date.
 */
namespace Data.LMS.PresentedLesson.Dto
{
    public class PresentedLessonInformationDto
    {
        public string? Title { get; set; }
        public string? Description { get; set; }
        public int Id { get; set; }
        public string? Image { get; set; }
        public string? TermTitle { get; set; }
        public string? DepartmentTitle { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
