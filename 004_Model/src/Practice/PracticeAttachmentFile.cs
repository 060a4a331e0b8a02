/*
 * Attaches a file to a practice, with an integer Type code classifying the attachment.
 */
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Practice;
[Table("PracticeAttachmentFile" , Schema = "Practice")]
public class PracticeAttachmentFile : BaseModel
{
    public int PracticeAttachmentFileId { get; set; }

    public int PracticeId { get; set; }

    public int AttachmentFileId { get; set; }

    public int Type { get; set; }
}
