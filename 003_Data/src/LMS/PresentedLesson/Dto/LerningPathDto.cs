/*
 * Describes one activity in a presented lesson's learning path: title, id, entity type, active and
 * allowed flags, optional dates, status, score and point, its section and section detail, order
 * and description.
 */
using Framework.Enums;

namespace Data.LMS.PresentedLesson.Dto
{
    public class LerningPathDto
    {
        public string? Title { get; set; }
        public int Id { get; set; }
        public bool IsActive { get; set; }
        public bool Allowed { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public EEntityType EntityType { get; set; }
        public EActivityStatus? Status { get; set; }
        public float? Score { get; set; }
        public float? Point { get; set; }
        public string? SectionTitle { get; set; }
        public int SectionId { get; set; }
        public int SectionDetailId { get; set; }
        public int OrderId { get; set; }
        public string? Description { get; set; }
    }
}
