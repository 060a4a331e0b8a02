/*
 * Link row tying a file to a project answer, with no key attribute or timestamps.
 */
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Project
{
    [Table("ProjectAnswerAttachmentFile", Schema = "Project")]
    public class ProjectAnswerAttachmentFile
    {
        public int ProjectAnswerId { get; set; }

        public int AttachmentFileId { get; set; }
    }
}
