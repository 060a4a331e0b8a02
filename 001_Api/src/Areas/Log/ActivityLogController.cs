/*
 * Serves activity-log endpoints. One returns the caller's recent sessions from the activity-log
 * service. Two publish entries through Rabbit.CreateActivityLog. The first is a fixed page-visit
 * entry built from a from/to URL pair. The second is an entry whose type, entity, template, entity
 * id and parameters come directly from the client. Both publishing actions answer with a Success
 * message as soon as the call returns and do not report any result from the log itself.
 */
using Api.Attribute;
using Microsoft.AspNetCore.Mvc;
using Service.Log.ActivityLog;
using Service.Log.ActivityLog.Request;
using Framework.Log;
using Framework.Log.Request;
using Framework.Enums;
using Framework.Base;
namespace Api.Areas.Log;
[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class ActivityLogController : BaseApi
{
    private readonly IActivityLogService _activityLogService;
    public ActivityLogController(IActivityLogService activityLogService)
    {
        _activityLogService = activityLogService;
    }
    [HttpGet("GetUserLastSessionList")]
    public IActionResult GetUserLastSessionList()
    {
        return BaseResult(_activityLogService.GetUserLastSessionList(BaseRequest));
    }
    [HttpPost("LogPageVisit")]
    public IActionResult LogPageVisit([FromBody] LogPageVisitRequest request)
    {
        // Both URLs are required. If either is null or empty, the action returns an Error message
        // and publishes nothing.
        if (string.IsNullOrEmpty(request.From) || string.IsNullOrEmpty(request.To))
        {
            return BaseResult(new
            {
                MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.Error)
            });
        }
        // Every page visit is logged as an Information entry of type EnterUrl with template 299.
        // It is keyed to the current user's id and records both URLs.
        Rabbit.CreateActivityLog(BaseRequest, new ActivityLogRequest() 
        { 
            ActivityLogType = ERabbitMqActivityLogType.Information, 
            EntityType = ERabbitMqEntityTypeActivityLog.EnterUrl, 
            TemplateId = 299, 
            EntityId = BaseRequest.CurrentUser.UserId,
            CurrentUrl = request.From,
            GotoUrl = request.To
        });

        return BaseResult(new
        {
            MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.Success)
        });
    }
    [HttpPost("CreateActivityLog")]
    public IActionResult CreateActivityLog([FromBody] CreateActivityLogRequest request)
    {
        // Unlike LogPageVisit, no field is checked here. The client's Parameters are forwarded as
        // a separate argument next to the entry.
        Rabbit.CreateActivityLog(BaseRequest, new ActivityLogRequest()
        {
            ActivityLogType = request.ActivityLogType,
            EntityType = request.EntityType,
            TemplateId = request.TemplateId,
            EntityId = request.EntityId,
        }, request.Parameters);

        return BaseResult(new
        {
            MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.Success)
        });
    }
}
