/*
 * Float score for a user on a survey, keyed by SurveyScoreId, which score log rows refer to.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Model.Survey;

[Table("SurveyScore", Schema = "Survey")]
public class SurveyScore : BaseModel
{
    [Key]
    public int SurveyScoreId { get; set; }

    public int SurveyId { get; set; }

    public int UserId { get; set; }

    public float Score { get; set; }
}
