/*
 * Records a score change against ExamScoreId; OldScore is nullable, so a first score can be logged
 * with no prior value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

[Table("ExamScoreLog", Schema = "Exam")]
public class ExamScoreLog : BaseModel
{
    [Key]
    public int ExamScoreLogId { get; set; }
    public int UserId { get; set; }
    public int ExamScoreId { get; set; }
    public float NewScore { get; set; }
    public float? OldScore { get; set; }
}
