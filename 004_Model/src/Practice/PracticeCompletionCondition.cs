/*
 * Completion rule for a practice: an integer Condition code plus a required-score percentage that
 * may be null.
 */
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Practice;
[Table("PracticeCompletionCondition" , Schema = "Practice")]
public class PracticeCompletionCondition : BaseModel
{
    public int PracticeCompletionConditionId { get; set; }

    public int Condition { get; set; }

    public int? PercentageOfRequiredScore { get; set; }

    public int PracticeId { get; set; }
}
