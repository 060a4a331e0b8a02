/*
 * Schedules a session of a Bralenex under a section detail, with a start date, an integer Duration
 * of unstated unit, and an optional title, description and score.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Bralenex;

[Table("SectionDetailBralenexSession", Schema = "Bralenex")]
public class SectionDetailBralenexSession : BaseModel
{
    [Key]
    public int SectionDetailBralenexSessionId { get; set; }
    public DateTime StartDate { get; set; }
    public int Duration { get; set; }
    public string? Title { get; set; }
    public string? Description { get; set; }
    public int SectionDetailId { get; set; }
    public float? Score { get; set; }
    public int BralenexId { get; set; }
}
