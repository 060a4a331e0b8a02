/*
 * Feedback text on a project answer, keyed by ProjectAnswerFeedbackId and pointing at its answer
 * through ProjectAnswerId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Project
{
    [Table("ProjectAnswerFeedback", Schema = "Project")]
    public class ProjectAnswerFeedback : BaseModel
    {
        [Key]
        public int ProjectAnswerFeedbackId { get; set; }

        public int ProjectAnswerId { get; set; }

        public string Feedback { get; set; }

    }
}
