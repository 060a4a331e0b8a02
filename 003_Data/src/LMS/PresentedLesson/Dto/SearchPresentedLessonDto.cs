/*
 * Holds one presented-lesson search result: id, image, category, tag, term and teacher text,
 * title, code, group, description, creation time and total count. Price is decimal here but float
 * in the obtainable listing.
 */
namespace Data.LMS.PresentedLesson.Dto
{
    public class SearchPresentedLessonDto
    {
        public int PresentedLessonId { get; set; }
        public string? ImageName { get; set; }
        public string? CategoryTitle { get; set; }
        public decimal? Price { get; set; }
        public string? PresentedLessonTitle { get; set; }
        public string? TeacherName { get; set; }
        public string? TagTitle { get; set; }
        public string? TermTitle { get; set; }
        public string? LessonCode { get; set; }
        public int LessonGroup { get; set; }
        public string? Description { get; set; }
        public DateTime? CreateDateTime { get; set; }
        public int TotalCount { get; set; }
    }
}
