/*
 * Holds one learning-path activity: a required title, id, section detail id, entity type and
 * optional user entrance status id.
 */
using Framework.Enums;

namespace Data.LearningPath.SectionDetail.Dto
{
    public class ActivityDto
    {
        public string Title { get; set; } = null!;
        public int Id { get; set; }
        public int SectionDetailId { get; set; }
        public EEntityType EntityType { get; set; }
        public int? UserEntranceStatusId { get; set; }
    }
}
