/*
 * Describes one learning-path step in a take-course view: section, title and section detail,
 * active and free flags, optional dates and entity type.
 */
using Framework.Enums;

namespace Data.LMS.PresentedLesson.Dto
{
    public class TakeCourseLerningPathDto
    {
        public string? SectionTitle { get; set; }
        public int SectionId { get; set; }
        public string? Title { get; set; }
        public int SectionDetailId { get; set; }
        public bool IsActive { get; set; }
        public bool IsFree { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public EEntityType EntityType { get; set; }
    }
}
