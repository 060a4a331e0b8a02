/*
 * Stores an integer Point for one user and one attachment file; with no [Key], the key rests on
 * the ClassName+Id naming convention.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Attachment;


[Table("AttachmentFilePoint", Schema = "Attachment")]
public class AttachmentFilePoint : BaseModel
{
    public int AttachmentFilePointId { get; set; }
    public int AttachmentFileId { get; set; }
    public int UserId { get; set; }
    public int Point { get; set; }
}
