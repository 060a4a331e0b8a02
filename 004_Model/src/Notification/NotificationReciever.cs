/*
 * Per-recipient row for a notification, linked through NotificationId, with IsRead marking whether
 * that recipient has read it.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Notification;

[Table("NotificationReciever", Schema = "Notification")]
public class NotificationReciever : BaseModel
{
    public int NotificationRecieverId { get; set; }

    public bool IsRead { get; set; }

    public int RecieverUserId { get; set; }

    public int NotificationId { get; set; }
}
