/*
 * Holds one option of a multiple-choice question: its text, a byte DisplayOrder (0 to 255), a
 * correct flag and an optional per-option score.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

[Table("MultipleChoice", Schema = "Exam")]
public class MultipleChoice : BaseModel
{
    [Key]
    public int MultipleChoiceId { get; set; }
    public string? ChoiceText { get; set; }
    public byte DisplayOrder { get; set; }
    public bool IsCorrect { get; set; }
    public int QuestionId { get; set; }
    public float? Score { get; set; }
}
