/*
 * Float score set on a project by ScoreCreatorId. Unlike ScormScore and SurveyScore, it has no
 * UserId column.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Project
{
    [Table("ProjectScore" , Schema = "Project")]

    public class ProjectScore : BaseModel
    {
        [Key]
        public int ProjectScoreId { get; set; }

        public float Score { get; set; }

        public int ProjectId { get; set; }

        public int ScoreCreatorId { get; set; }
    }
}
