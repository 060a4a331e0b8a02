using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;


/// <summary>
/// Records which question was given to which user in an auto exam, along with its type at that
/// moment.
/// </summary>
[Table("UserAutoExamQuestion", Schema = "Exam")]
public class UserAutoExamQuestion : BaseModel
{
    [Key]
    public int UserAutoExamQuestionId { get; set; }
    public int AutoExamId { get; set; }
    public int UserId { get; set; }
    public int QuestionId { get; set; }
    /// <summary>
    /// Stored per row so later edits to the question's type do not change how past answers are
    /// read.
    /// </summary>
    public byte? QuestionChoiceType { get; set; }
    /*این فیلد جنس سوال را در هنگام ارائه سوال به کاربر ذخیره میکند
1: چندگزینه ای 
2: تک گزینه ای
3: تشریحی 
 */
}
