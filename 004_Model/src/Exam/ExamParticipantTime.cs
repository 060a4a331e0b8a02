/*
 * Stores an integer Time for each user in each exam; this class does not fix the unit.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

[Table("ExamParticipantTime", Schema = "Exam")]
public class ExamParticipantTime : BaseModel
{
    [Key]
    public int ExamParticipantTimeId { get; set; }
    public int ExamId { get; set; }
    public int UserId { get; set; }
    public int Time { get; set; }
}
