/*
 * Carries one content item of a presented lesson: title, id, optional start and end dates, entity
 * type, owning lesson title and id, section detail id, teacher text and a total count.
 */
using Framework.Enums;

namespace Data.LMS.PresentedLesson.Dto
{
    public class ContentRepositoryDto
    {
        public string? Title { get; set; }
        public int Id { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public EEntityType EntityType { get; set; }
        public string? PresentedLessonTitle { get; set; }
        public int SectionDetailId { get; set; }
        public int PresentedLessonId { get; set; }
        public string? TeacherInfo { get; set; }
        public int TotalCount { get; set; }
    }
}
