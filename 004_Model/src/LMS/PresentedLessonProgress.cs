/*
 * Maps LMS.PresentedLessonProgress, which holds a float Progress per presented lesson and user.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.LMS;

[Table(nameof(PresentedLessonProgress), Schema = "LMS")]
public class PresentedLessonProgress : BaseModel
{
    public float Progress { get; set; }
    /// <summary>
    /// Both ids carry [Key], so a user has at most one progress row per presented lesson.
    /// </summary>
    [Key]
    public int PresentedLessonId { get; set; }
    [Key]
    public int UserId { get; set; }
}
