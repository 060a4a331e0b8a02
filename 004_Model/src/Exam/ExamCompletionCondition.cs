/*
 * Maps the Exam.ExamCompletionCondition table, linking an int Condition code and an optional
 * percentage to an ExamId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace Model.Exam;

[Table("ExamCompletionCondition", Schema = "Exam")]
public class ExamCompletionCondition : BaseModel
{
    #region Properties

    #region *** Primary Keys ***

    [Key]
    public int ExamCompletionConditionId { get; set; }

    #endregion

    #region *** Primary Props ***

    public int Condition { get; set; }
    /// <summary>
    /// An int, so 62.5 can't be stored; nothing here limits it to 0–100.
    /// </summary>
    public int? PercentageOfRequiredScore { get; set; }
    public int ExamId { get; set; }

    #endregion

    #endregion
}
