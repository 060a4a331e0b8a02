/*
 * Notification row in the Notification schema: the notifying user, a byte-coded target medium and
 * a short-coded template.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Notification;

[Table("Notification", Schema = "Notification")]
public class Notification : BaseModel
{
    public int NotificationId { get; set; }

    public int NotifierUserId { get; set; }

    public byte TargetMedia { get; set; }

    public short NotificationTemplate { get; set; }
}
