/*
 * Pairs an integer Destination code with a MimeTypeId; AttachmentRestriction uses the same
 * Destination integer alongside a size.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Attachment;

[Table("AttachmentMimeTypeValidation", Schema = "Attachment")]
public class AttachmentMimeTypeValidation : BaseModel
{
    [Key]
    public int AttachmentMimeTypeValidationId { get; set; }
    public int Destination { get; set; }
    public int MimeTypeId { get; set; }
}
