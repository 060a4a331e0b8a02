/*
 * Holds a float score for one user on one attachment file, kept apart from the integer points in
 * AttachmentFilePoint.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Attachment;

[Table("AttachmentFileScore", Schema = "Attachment")]
public class AttachmentFileScore : BaseModel
{
    [Key]
    public int AttachmentFileScoreId { get; set; }
    public int AttachmentFileId { get; set; }
    public int UserId { get; set; }
    public float Score { get; set; }
}
