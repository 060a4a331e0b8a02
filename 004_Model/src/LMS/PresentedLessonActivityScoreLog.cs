/*
 * Maps LMS.PresentedLessonActivityScoreLog rows, each recording a NewScore and an optional
 * OldScore for a PresentedLessonActivityScoreId and a UserId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.LMS;

[Table(nameof(PresentedLessonActivityScoreLog), Schema = "LMS")]
public class PresentedLessonActivityScoreLog : BaseModel
{
    public int PresentedLessonActivityScoreLogId { get; set; }
    public int UserId { get; set; }
    public int PresentedLessonActivityScoreId { get; set; }
    public float NewScore { get; set; }
    /// <summary>
    /// OldScore may be null, while NewScore is always required.
    /// </summary>
    public float? OldScore { get; set; }
}
