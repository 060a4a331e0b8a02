/*
 * Practice assignment for a presented lesson, owned by UserId, with an optional score, date window
 * and answer-view settings. PracticeAnswers exposes its answers as a navigation list.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Practice;


[Table("Practice" , Schema = "Practice")]
public class Practice : BaseModel
{
    [Key]
    public int PracticeId { get; set; }

    public string Title { get; set; }

    public string Description { get; set; }

    public float? Score { get; set; }

    /// <summary>
    /// A null start or end date means that bound is not set.
    /// </summary>
    public DateTime? StartDate { get; set; }

    public DateTime? EndDate { get; set; }

    public int AnswerViewType { get; set; }

    public string Answer { get; set; }

    public int PresentedLessonId { get; set; }

    public int UserId { get; set; }

    public DateTime? AnswerViewDate { get; set; }

    public bool IsPossibleToAttachFileToAnswer { get; set; }

    /// <summary>
    /// Virtual so the data layer can lazy-load the answers when proxies are enabled.
    /// </summary>
    public virtual List<PracticeAnswer> PracticeAnswers { get; set; }
}
