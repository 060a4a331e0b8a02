/*
 * Stores one chosen option per row for a UserAutoExamQuestion, so an answer with several options
 * is held as several rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

#region UserAutoExamMultipleChoiceAnswer

[Table("UserAutoExamMultipleChoiceAnswer", Schema = "Exam")]
public class UserAutoExamMultipleChoiceAnswer : BaseModel
{
    [Key]
    public int UserAutoExamMultipleChoiceAnswerId { get; set; }
    public int UserAutoExamQuestionId { get; set; }
    public int MultipleChoiceId { get; set; }
}

#endregion
