using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Message;

/// <summary>
/// Links messages to tags; a tag applied to many messages needs one row per message.
/// </summary>
[Table(nameof(MessageMessageTag), Schema = "Message")]
public class MessageMessageTag
{
    /// <summary>
    /// Only MessageTagId carries Key here, and MessageId does not.
    /// </summary>
    [Key]
    public int MessageTagId { get; set; }
    public int MessageId { get; set; }
}
