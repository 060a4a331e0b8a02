/*
 * Link row tying a file to project answer feedback. Both ids carry the Key attribute, and there
 * are no timestamps.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Project
{
    [Table("ProjectAnswerFeedbackAttachmentFile" , Schema = "Project")]
    public class ProjectAnswerFeedbackAttachmentFile
    {
        [Key]
        public int ProjectAnswerFeedbackId { get; set; }

        [Key]
        public int AttachmentFileId { get; set; }
    }
}
