/*
 * Maps LMS.PresentedLessonScore rows: a Score and an optional FinalScore for a UserId in a
 * PresentedLessonId, plus a CreatorUserId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.LMS;

[Table(nameof(PresentedLessonScore), Schema = "LMS")]
public class PresentedLessonScore : BaseModel
{
    /// <summary>
    /// Unlike PresentedLessonPoint, this table is keyed by its own id, so the key alone does not
    /// limit a user to one row per lesson.
    /// </summary>
    [Key]
    public int PresentedLessonScoreId { get; set; }
    public float Score { get; set; }
    public int PresentedLessonId { get; set; }
    public int UserId { get; set; }
    public int CreatorUserId { get; set; }
    public float? FinalScore { get; set; }
}
