using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

/// <summary>
/// Stores one score row per user and exam attempt; Iteration tells attempts apart.
/// </summary>
[Table("ExamScore", Schema = "Exam")]
public class ExamScore : BaseModel
{
    [Key]
    public int ExamScoreId { get; set; }
    public int ExamId { get; set; }
    public int UserId { get; set; }
    /// <summary>
    /// Null means no score has been recorded yet, which differs from a score of zero.
    /// </summary>
    public float? Score { get; set; }
    /// <summary>
    /// Attempt counter, so one user can hold several rows for the same exam.
    /// </summary>
    public int Iteration { get; set; }

    /// <summary>
    /// When we add a score for a student, the Created will be student and the Modified will be teacher,
    /// but when the score is added by itself, the Modified is equal to zero or Created,
    /// and can't say who the score mofier is. Then for tracking score modifier we add this field.
    /// Later, when user see the score list in exam, will show the fullname of modifier and if the modifier is be Created, it means that
    /// the score has automatically setted
    /// </summary>
    public int? ScoreModifierUserId { get; set; }

    /// <summary>
    /// If score added automatically it is true. This type of scores are not shown in exam history for student user
    /// </summary>
    public bool IsAutomatic { get; set; }

    /// <summary>
    /// Stored beside Score as a separate nullable value; either can be null on its own.
    /// </summary>
    public float? RealScore { get; set; }

    /// <summary>
    /// Also nullable, so code reading it must handle rows where it was never set.
    /// </summary>
    public float? RealUserScore { get; set; }
}
