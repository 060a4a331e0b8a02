/*
 * Records, for one user and one attachment file, an integer status and whether the file was
 * viewed, mapped to the AttachmentActivityStatus table in the Attachment schema.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Attachment;

[Table("AttachmentActivityStatus", Schema = "Attachment")]
public class AttachmentActivityStatus : BaseModel
{
    [Key]
    public int AttachmentActivityStatusId { get; set; }
    public int AttachmentFileId { get; set; }
    public int UserId { get; set; }
    public int Status { get; set; }
    public bool IsViewed { get; set; }
}
