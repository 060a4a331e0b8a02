/*
 * Maps Message.UserSenderMessageBox rows. It holds a UserId and a MessageId with the same three
 * flags as the recipient box, in a different column order.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Message;

[Table(nameof(UserSenderMessageBox), Schema = "Message")]
public class UserSenderMessageBox : BaseModel
{
    [Key]
    public int UserSenderMessageBoxId { get; set; }
    public int UserId { get; set; }
    public bool IsArchived { get; set; }
    public int MessageId { get; set; }
    public bool IsRead { get; set; }
    public bool IsDeleted { get; set; }
}
