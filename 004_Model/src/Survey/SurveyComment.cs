/*
 * Free-text comment a user leaves on a survey, linked by SurveyId and UserId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Survey;

[Table("SurveyComment", Schema = "Survey")]
public  class SurveyComment : BaseModel
{
    [Key]
    public int SurveyCommentId { get; set; }

    public string Comment { get; set; }

    public int SurveyId { get; set; }

    public int UserId { get; set; }
}
