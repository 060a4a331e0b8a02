/*
 * Integer points for a user in a section detail Skyroom session, linked by
 * SectionDetailSkyroomSessionId and UserId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Skyroom
{
    [Table("SectionDetailSkyroomPoint", Schema = "Skyroom")]
    public class SectionDetailSkyroomPoint : BaseModel
    {
        public int SectionDetailSkyroomPointId { get; set; }

        public int SectionDetailSkyroomSessionId { get; set; }

        public int UserId { get; set; }

        public int Point { get; set; }
    }
}
