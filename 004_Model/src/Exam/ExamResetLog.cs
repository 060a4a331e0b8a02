/*
 * Logs an exam reset for a user, with the optional Score recorded with it and the
 * ResetModifierUserId of whoever performed it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

[Table("ExamResetLog", Schema = "Exam")]
public class ExamResetLog : BaseModel
{
    [Key]
    public int ExamResetLogId { get; set; }
    public int ExamId { get; set; }
    public int UserId { get; set; }
    public float? Score { get; set; }
    public int ResetModifierUserId { get; set; }
}
