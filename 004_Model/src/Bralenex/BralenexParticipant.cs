/*
 * Links one user to one Bralenex through BralenexId and UserId, with BralenexRoleType stored as a
 * plain integer code.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Bralenex;

[Table("BralenexParticipant", Schema = "Bralenex")]
public class BralenexParticipant : BaseModel
{
    [Key]
    public int BralenexParticipantId { get; set; }

    /// <summary>
    /// نقش شخص در کلاس آنلاین
    /// </summary>
    public int BralenexRoleType { get; set; }

    public int BralenexId { get; set; }
    public int UserId { get; set; }
}
