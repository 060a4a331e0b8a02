using Framework.Enums;

namespace Service.Log.ActivityLog.Request;

/// <summary>
/// An activity the front end logs; Parameters fill the template's placeholders.
/// </summary>
public class CreateActivityLogRequest
{
    public ERabbitMqActivityLogType ActivityLogType { get; set; }
    public ERabbitMqEntityTypeActivityLog EntityType { get; set; }
    public int TemplateId { get; set; }
    public int EntityId { get; set; }
    public Dictionary<string, string> Parameters { get; set; }
}
