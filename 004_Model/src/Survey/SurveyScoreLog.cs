/*
 * History entry for a change to a SurveyScore: the acting user, the new value, and a prior value
 * that is null when none is recorded.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Model.Survey
{
    [Table("SurveyScoreLog", Schema = "Survey")]
    public class SurveyScoreLog : BaseModel
    {
        [Key]
        public int SurveyScoreLogId { get; set; }

        public int UserId { get; set; }

        public int SurveyScoreId { get; set; }

        public float NewScore { get; set; }

        public float? OldScore { get; set; }
    }
}
