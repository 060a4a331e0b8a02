/*
 * Maps LMS.PresentedLessonActivityScore rows, each holding one float Score for a UserId on a
 * PresentedLessonActivityId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.LMS;

[Table(nameof(PresentedLessonActivityScore), Schema = "LMS")]
public class PresentedLessonActivityScore : BaseModel
{
    public int PresentedLessonActivityScoreId { get; set; }
    public int PresentedLessonActivityId { get; set; }
    public int UserId { get; set; }
    public float Score { get; set; }
}
