/*
 * Maps Message.Message rows: a Subject and Body, a nullable ParentId, and an EntityType with
 * EntityId pair stored as ints.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Message;

[Table(nameof(Message), Schema = "Message")]
public class Message : BaseModel
{
    [Key]
    public int MessageId { get; set; }
    public string Subject { get; set; }
    public string Body { get; set; }
    public int? ParentId { get; set; }
    public int EntityType { get; set; }
    public int EntityId { get; set; }
}
