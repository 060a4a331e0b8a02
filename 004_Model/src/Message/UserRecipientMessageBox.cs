/*
 * Maps Message.UserRecipientMessageBox rows, each holding a UserId and a MessageId. Its IsRead,
 * IsArchived and IsDeleted flags are false on a new object.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Message;

[Table(nameof(UserRecipientMessageBox), Schema = "Message")]
public class UserRecipientMessageBox : BaseModel
{
    [Key]
    public int UserRecipientMessageBoxId { get; set; }
    public int UserId { get; set; }
    public bool IsRead { get; set; }
    public bool IsArchived { get; set; }
    public int MessageId { get; set; }
    public bool IsDeleted { get; set; }
}
