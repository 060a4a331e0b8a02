/*
 * Float score given to a practice answer, recording who set it in ScoreCreatorId.
 */
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Practice;
[Table("PracticeAnswerScore" , Schema = "Practice")]
public class PracticeAnswerScore : BaseModel
{
    public int PracticeAnswerScoreId { get; set; }

    public float Score { get; set; }

    public int PracticeAnswerId { get; set; }

    public int ScoreCreatorId { get; set; }
}
