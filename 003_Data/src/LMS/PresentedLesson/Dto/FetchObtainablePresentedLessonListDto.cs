/*
 * Holds one row of an obtainable presented-lesson listing: id, image, title, term, price with an
 * optional display price, code, group, teacher name and total count; the title is declared
 * non-null, so it must be filled.
 */
namespace Data.LMS.PresentedLesson.Dto
{
    public class FetchObtainablePresentedLessonListDto
    {
        public int PresentedLessonId { get; set; }
        public string? ImageName { get; set; }
        public string PresentedLessonTitle { get; set; } = null!;
        public string? TermTitle { get; set; }
        public float Price { get; set; }
        public float? PriceToShow { get; set; }
        public string? LessonCode { get; set; }
        public int LessonGroup { get; set; }
        public string? TeacherName { get; set; }
        public int TotalCount { get; set; }
    }
}
