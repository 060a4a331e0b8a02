/*
 * Stores the SingleChoice option picked for one UserAutoExamQuestion, the single-choice
 * counterpart of UserAutoExamMultipleChoiceAnswer.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

#region UserAutoExamSingleChoiceAnswerHeads

[Table("UserAutoExamSingleChoiceAnswer", Schema = "Exam")]
public class UserAutoExamSingleChoiceAnswer : BaseModel
{
    [Key]
    public int UserAutoExamSingleChoiceAnswerId { get; set; }
    public int UserAutoExamQuestionId { get; set; }
    public int SingleChoiceId { get; set; }
}

#endregion
