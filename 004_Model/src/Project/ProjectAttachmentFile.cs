/*
 * Attaches a file to a project with an integer Type code. Both ProjectId and AttachmentFileId
 * carry the Key attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Project
{
    [Table("ProjectAttachmentFile", Schema = "Project")]
    public class ProjectAttachmentFile : BaseModel
    {
        [Key]
        public int ProjectId { get; set; }

        [Key]
        public int AttachmentFileId { get; set; }

        public int Type { get; set; }
    }
}
