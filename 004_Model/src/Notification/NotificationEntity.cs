/*
 * Links a notification to an entity by id and integer type code. Order positions each link, and
 * NotificationId names the parent notification.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Notification;

[Table("NotificationEntity", Schema = "Notification")]
public class NotificationEntity : BaseModel
{
    public int NotificationEntityId { get; set; }

    public int Order { get; set; }

    public int EntityId { get; set; }

    public int EntityType { get; set; }

    public int NotificationId { get; set; }
}
