/*
 * Records the option picked for an exam question by SingleChoiceId; as in MultipleChoiceAnswer,
 * the UserId may be null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

[Table("SingleChoiceAnswer", Schema = "Exam")]
public class SingleChoiceAnswer : BaseModel
{
    [Key]
    public int SingleChoiceAnswerId { get; set; }
    public int ExamQuestionId { get; set; }
    public int SingleChoiceId { get; set; }
    public int? UserId { get; set; }
}
