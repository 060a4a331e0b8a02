/*
 * Tracks one user's integer status and viewed flag for one SectionDetailBralenexSession, in the
 * same shape as the attachment and content activity status tables.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Bralenex;

[Table("SectionDetailBralenexActivityStatus", Schema = "Bralenex")]
public class SectionDetailBralenexActivityStatus : BaseModel
{
    [Key]
    public int SectionDetailBralenexActivityStatusId { get; set; }
    public int SectionDetailBralenexSessionId { get; set; }
    public int UserId { get; set; }
    public bool IsViewed { get; set; }
    public int Status { get; set; }
}
