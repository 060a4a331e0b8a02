/*
 * Titled question in a survey. Answers and matrix choices refer to it through SurveyQuestionId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Survey;

[Table("SurveyQuestion", Schema = "Survey")]
public class SurveyQuestion : BaseModel
{
    [Key]
    public int SurveyQuestionId { get; set; }

    public string Title { get; set; }

    public int SurveyId { get; set; }
}
