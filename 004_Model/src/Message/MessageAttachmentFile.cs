/*
 * Maps Message.MessageAttachmentFile, a MessageId and AttachmentFileId pair marked as a two-part
 * [Key].
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Message;

[Table(nameof(MessageAttachmentFile), Schema = "Message")]
public class MessageAttachmentFile
{
    [Key]
    public int MessageId { get; set; }

    [Key]
    public int AttachmentFileId { get; set; }
}
