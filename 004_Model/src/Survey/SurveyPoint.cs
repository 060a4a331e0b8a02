/*
 * Integer points stored for a user on a survey, keyed by SurveyPointId and linked by survey and
 * user ids.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Survey
{
    [Table("SurveyPoint", Schema = "Survey")]
    public class SurveyPoint : BaseModel
    {
        [Key]
        public int SurveyPointId { get; set; }
        public int SurveyId { get; set; }
        public int UserId { get; set; }
        public int Point { get; set; }
    }
}
