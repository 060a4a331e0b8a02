/*
 * Answer text posted to a user question, linked by UserQuestionId, with its author recorded in
 * UserCreatorId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.QA;
[Table("QuestionAnswer", Schema = "QA")]
public class QuestionAnswer : BaseModel
{
    [Key]
    public int QuestionAnswerId { get; set; }

    public string Answer { get; set; }

    public int UserCreatorId { get; set; }

    public int UserQuestionId { get; set; }
}
