/*
 * Maps Message.MessageSetting rows: a MessageSortingStatus int for a UserId, under
 * MessageSettingId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Message;

[Table(nameof(MessageSetting), Schema = "Message")]
public class MessageSetting : BaseModel
{
    [Key]
    public int MessageSettingId { get; set; }
    public int UserId { get; set; }
    public int MessageSortingStatus { get; set; }
}
