/*
 * Float score a user received in a section detail Skyroom session, keyed by
 * SectionDetailSkyroomScoreId and linked by session and user ids.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Model.Skyroom
{
    [Table("SectionDetailSkyroomScore", Schema = "Skyroom")]
    public class SectionDetailSkyroomScore : BaseModel
    {
        [Key]
        public int SectionDetailSkyroomScoreId { get; set; }

        public int SectionDetailSkyroomSessionId { get; set; }

        public int UserId { get; set; }

        public float Score { get; set; }
    }
}
