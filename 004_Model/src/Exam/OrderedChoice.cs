/*
 * Holds one item of an ordering question: DisplayOrder is where it is shown and the nullable
 * CorrectOrder is its right position, both bytes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;


[Table("OrderedChoice", Schema = "Exam")]
public class OrderedChoice : BaseModel
{
    [Key]
    public int OrderedChoiceId { get; set; }
    public string? ChoiceText { get; set; }
    public byte DisplayOrder { get; set; }
    public byte? CorrectOrder { get; set; }
    public int QuestionId { get; set; }
}
