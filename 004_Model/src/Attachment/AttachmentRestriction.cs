/*
 * Holds a float Size for each branch and integer destination code; nothing here fixes the unit of
 * Size.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Attachment;

[Table("AttachmentRestriction", Schema = "Attachment")]
public class AttachmentRestriction : BaseModel
{
    public int AttachmentRestrictionId { get; set; }
    public int BranchId { get; set; }
    public int Destination { get; set; }
    public float Size { get; set; }
}
