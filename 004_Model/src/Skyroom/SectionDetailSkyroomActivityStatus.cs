/*
 * Per-user status row for a section detail Skyroom session, linked by
 * SectionDetailSkyroomSessionId. It holds a numeric Status code and an IsViewed flag, matching the
 * other activity status rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Skyroom
{
    [Table("SectionDetailSkyroomActivityStatus", Schema = "Skyroom")]
    public class SectionDetailSkyroomActivityStatus : BaseModel
    {
        [Key]
        public int SectionDetailSkyroomActivityStatusId { get; set; }

        public int SectionDetailSkyroomSessionId { get; set; }

        public int UserId { get; set; }

        public int Status { get; set; }

        public bool IsViewed { get; set; }
    }
}
