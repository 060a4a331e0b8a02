/*
 * One user's answer to a survey question, recorded as the MatrixSurveyChoiceId picked. The choice
 * id is required, not nullable.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Model.Survey;

[Table("SurveyAnswer", Schema = "Survey")]
public class SurveyAnswer : BaseModel
{
    [Key]
    public int SurveyAnswerId { get; set; }

    public int UserId { get; set; }

    public int SurveyQuestionId { get; set; }

    public int MatrixSurveyChoiceId { get; set; }
}
