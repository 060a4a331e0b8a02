/*
 * Records that an option was picked for an exam question; UserId is nullable, so an answer row may
 * carry no user.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

[Table("MultipleChoiceAnswer", Schema = "Exam")]
public class MultipleChoiceAnswer : BaseModel
{
    [Key]
    public int MultipleChoiceAnswerId { get; set; }
    public int ExamQuestionId { get; set; }
    public int MultipleChoiceId { get; set; }
    public int? UserId { get; set; }
}
