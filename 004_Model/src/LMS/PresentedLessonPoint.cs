/*
 * Maps LMS.PresentedLessonPoint, which holds a float Point per user and presented lesson.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.LMS;

[Table(nameof(PresentedLessonPoint), Schema = "LMS")]
public class PresentedLessonPoint : BaseModel
{
    public float Point { get; set; }
    /// <summary>
    /// PresentedLessonId and UserId are both marked [Key] and together form a two-part key.
    /// </summary>
    [Key]
    public int PresentedLessonId { get; set; }
    [Key]
    public int UserId { get; set; }
}
