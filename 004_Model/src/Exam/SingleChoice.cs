/*
 * Holds one option of a single-choice question, with the same fields as MultipleChoice: text, byte
 * display order, correct flag and optional score.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

[Table("SingleChoice", Schema = "Exam")]
public class SingleChoice : BaseModel
{
    [Key]
    public int SingleChoiceId { get; set; }
    public string? ChoiceText { get; set; }
    public byte DisplayOrder { get; set; }
    public bool IsCorrect { get; set; }
    public int QuestionId { get; set; }
    public float? Score { get; set; }
}
