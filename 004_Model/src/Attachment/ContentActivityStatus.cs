/*
 * Follows the shape of AttachmentActivityStatus, but points at a ContentId instead of an
 * attachment file, keeping a user's integer status and viewed flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Attachment;

[Table("ContentActivityStatus", Schema = "Attachment")]
public class ContentActivityStatus : BaseModel
{
    [Key]
    public int ContentActivityStatusId { get; set; }
    public int ContentId { get; set; }
    public int UserId { get; set; }
    public int Status { get; set; }
    public bool IsViewed { get; set; }
}
