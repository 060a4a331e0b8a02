/*
 * Completion rule for a project. Condition and ProjectId both carry the Key attribute, and the
 * required-score percentage is optional.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Project
{
    [Table("ProjectCompletionCondition" , Schema = "Project")]
    public class ProjectCompletionCondition : BaseModel
    {
        [Key]
        public int Condition { get; set; }

        public int? PercentageOfRequiredScore { get; set; }

        [Key]
        public int ProjectId { get; set; }
    }
}
