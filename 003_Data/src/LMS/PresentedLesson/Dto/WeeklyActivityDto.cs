/*
 * Holds one activity row for a weekly view: title, id, section detail, owning presented lesson,
 * entity type, optional start, end and creation times, and a total count.
 */
using Framework.Enums;

namespace Data.LMS.PresentedLesson.Dto
{
    public class WeeklyActivityDto
    {
        public string? Title { get; set; }
        public int Id { get; set; }
        public int TotalCount { get; set; }
        public int SectionDetailId { get; set; }
        public string? PresentedLessonTitle { get; set; }
        public int PresentedLessonId { get; set; }
        public EEntityType EntityType { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? CreateDateTime { get; set; }
    }
}
