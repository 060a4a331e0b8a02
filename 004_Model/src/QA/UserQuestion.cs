/*
 * Question text posted by a user within a branch. Answers refer back to it through UserQuestionId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.QA;

[Table("UserQuestion", Schema = "QA")]
public class UserQuestion:BaseModel
{
    [Key]
    public int UserQuestionId { get; set; }

    public string QuestionText { get; set; }

    public int UserCreatorId { get; set; }

    public int BranchId { get; set; }
}
