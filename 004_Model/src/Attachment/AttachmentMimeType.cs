/*
 * Associates one MIME type string with a branch id under the Attachment schema.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Attachment;

[Table("AttachmentMimeType", Schema = "Attachment")]
public class AttachmentMimeType : BaseModel
{
    public int AttachmentMimeTypeId { get; set; }
    public string MimeType { get; set; }
    public int BranchId { get; set; }
}
