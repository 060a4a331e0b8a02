/*
 * History row for a change to a practice answer score: the acting user, the new value, and the old
 * value, which is null when none is recorded.
 */
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Practice;

[Table("PracticeAnswerScoreLog" , Schema = "Practice")]
public class PracticeAnswerScoreLog : BaseModel
{
    public int PracticeAnswerScoreLogId { get; set; }

    public int UserId { get; set; }

    public int PracticeAnswerScoreId { get; set; }

    public float NewScore { get; set; }

    public float? OldScore { get; set; }
}
