/*
 * Maps Message.MessageMessageTag, which links a MessageTagId to a MessageId with both marked
 * [Key].
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Message;

[Table(nameof(MessageMessageTag), Schema = "Message")]
public class MessageMessageTag
{
    [Key]
    public int MessageTagId { get; set; }
    [Key]
    public int MessageId { get; set; }
}
