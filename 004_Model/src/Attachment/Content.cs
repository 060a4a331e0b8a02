/*
 * Maps a row of the Attachment.Content table: content tied to a section detail by SectionDetailId,
 * with Score, StartDate and EndDate that may be null.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Attachment;

[Table("Content", Schema = "Attachment")]
public class Content : BaseModel
{
    public int ContentId { get; set; }
    public int SectionDetailId { get; set; }
    public string Title { get; set; }
    public string Body { get; set; }
    public string Description { get; set; }
    public bool IsPublic { get; set; }
    public float? Score { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
}
