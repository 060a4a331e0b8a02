using Framework.Enums;

namespace Framework.Log.Request;

/// <summary>
/// One activity to log (a row of Log.ActivityLog).
/// </summary>
public class ActivityLogRequest
{
    public ERabbitMqActivityLogType ActivityLogType { get; set; }
    public ERabbitMqEntityTypeActivityLog EntityType { get; set; }
    /// <summary>
    /// Id of the Log.Template row; see ERabbitMqTemplateFactory.
    /// </summary>
    public int TemplateId { get; set; }
    public int EntityId { get; set; }
    public int UserId { get; set; }
    public string CurrentUrl { get; set; }
    public string GotoUrl { get; set; }
}
