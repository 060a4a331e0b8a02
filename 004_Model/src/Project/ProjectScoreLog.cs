/*
 * History entry for a project score change. It holds the acting user, the ProjectScoreId changed,
 * the new value, and the prior value, which is null when none is recorded.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Model.Project
{
    [Table("ProjectScoreLog" , Schema = "Project")]
    public class ProjectScoreLog : BaseModel
    {
        [Key]
        public int ProjectScoreLogId { get; set; }

        public int UserId { get; set; }

        public int ProjectScoreId { get; set; }

        public float NewScore { get; set; }

        public float? OldScore { get; set; }
    }
}
