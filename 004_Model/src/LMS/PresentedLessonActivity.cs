/*
 * Maps LMS.PresentedLessonActivity rows: a titled activity with a float Score, attached to a
 * PresentedLessonId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.LMS;

[Table(nameof(PresentedLessonActivity), Schema = "LMS")]
public class PresentedLessonActivity : BaseModel
{
    public int PresentedLessonActivityId { get; set; }
    public string Title { get; set; }
    public float Score { get; set; }
    public int PresentedLessonId { get; set; }
}
