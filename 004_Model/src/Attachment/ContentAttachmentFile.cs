/*
 * Maps ContentAttachmentFile rows, each linking a content id to an attachment file id.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Attachment
{
    [Table("ContentAttachmentFile", Schema = SchemaConstant.Attachment)]
    public class ContentAttachmentFile
    {
        public int ContentId { get; set; }
        public int AttachmentFileId { get; set; }
    }
}
