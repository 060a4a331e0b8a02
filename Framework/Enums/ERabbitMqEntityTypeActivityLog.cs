// Database numbers: User 1 and AttachmentFile 34 as in 006 EntityTypeActivityLog; EnterUrl 1001.
namespace Framework.Enums;

/// <summary>
/// The kind of record an activity-log row points at (Log.ActivityLog.EntityType).
/// </summary>
public enum ERabbitMqEntityTypeActivityLog
{
    User = 1,
    AttachmentFile = 34,
    EnterUrl = 1001,
}
