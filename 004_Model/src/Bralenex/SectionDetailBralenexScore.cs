/*
 * Keeps a user's float score for one SectionDetailBralenexSession; the session row's own nullable
 * Score is a separate field.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Bralenex;

[Table("SectionDetailBralenexScore", Schema = "Bralenex")]
public class SectionDetailBralenexScore : BaseModel
{
    [Key]
    public int SectionDetailBralenexScoreId { get; set; }
    public int SectionDetailBralenexSessionId { get; set; }
    public int UserId { get; set; }
    public float Score { get; set; }
}
