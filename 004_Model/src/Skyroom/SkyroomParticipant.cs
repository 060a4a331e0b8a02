/*
 * Membership row giving a user a role, stored as an integer SkyroomRoleType code, in one Skyroom.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Skyroom
{
    [Table("SkyroomParticipant", Schema = "Skyroom")]
    public class SkyroomParticipant : BaseModel
    {
        public int SkyroomParticipantId { get; set; }

        public int SkyroomRoleType { get; set; }

        public int SkyroomId { get; set; }

        public int UserId { get; set; }
    }
}
