/*
 * Per-user status row for a survey, holding a numeric Status code and an IsViewed flag. It has the
 * same columns as the practice, project and Scorm status rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Survey
{
    [Table("SurveyActivityStatus", Schema = "Survey")]
    public class SurveyActivityStatus : BaseModel
    {
        [Key]
        public int SurveyActivityStatusId { get; set; }

        public int SurveyId { get; set; }

        public int UserId { get; set; }

        public int Status { get; set; }

        public bool IsViewed { get; set; }
    }
}
