/*
 * Membership row giving a user a role in a meeting, stored as a short MeetingRoleType code and
 * keyed by MeetingParticipantId.
 */
using Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Model.VirtualClass;

[Table("MeetingParticipant", Schema = "VirtualClass")]
public class MeetingParticipant : BaseModel
{
    [Key]
    public int MeetingParticipantId { get; set; }

    public int MeetingId { get; set; }

    public int UserId { get; set; }

    public short MeetingRoleType { get; set; }
}
