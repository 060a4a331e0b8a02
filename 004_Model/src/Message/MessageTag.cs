/*
 * Maps Message.MessageTag rows: a Title and a ColorHashCode string owned by a UserId, keyed by
 * MessageTagId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Message;

[Table(nameof(MessageTag), Schema = "Message")]
public class MessageTag : BaseModel
{
    [Key]
    public int MessageTagId { get; set; }
    public int UserId { get; set; }
    public string Title { get; set; }
    public string ColorHashCode { get; set; }
}
