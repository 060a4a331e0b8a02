/*
 * Holds one choice of a question, linked to another choice through AssociatedChoiceId and shown at
 * a byte DisplayOrder.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

[Table("RelatedChoice", Schema = "Exam")]
public class RelatedChoice : BaseModel
{
    [Key]
    public int RelatedChoiceId { get; set; }
    public string? ChoiceText { get; set; }
    public byte DisplayOrder { get; set; }
    public int AssociatedChoiceId { get; set; }
    public int QuestionId { get; set; }
}
