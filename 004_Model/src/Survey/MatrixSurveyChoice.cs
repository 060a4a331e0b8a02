/*
 * Choice offered in a matrix survey, with a title and optional score, tied to a survey and
 * optionally to one question.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Survey;


[Table("MatrixSurveyChoice", Schema = "Survey")]
public class MatrixSurveyChoice : BaseModel
{
    [Key]
    public int MatrixSurveyChoiceId { get; set; }

    public int SurveyId { get; set; }

    public string Title { get; set; }

    public float? Score { get; set; }

    public int? SurveyQuestionId { get; set; }
}
