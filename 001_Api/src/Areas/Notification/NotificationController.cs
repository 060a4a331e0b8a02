/*
 * Serves the current user's notifications within the request's branch: a paged list, a single
 * notification, and marking notifications as read. Each action first checks whether the
 * Notification module is disabled for the branch and, if so, returns the access-denied result.
 * Otherwise it calls the injected notification manager with the branch id and the current user id.
 * Any data that comes back gets a success message attached and is wrapped by BaseResult.
 */
using Api.Base;
using Api.Base.Filter;
using Api.Hosting.ResultFilter;
using Framework.Enums;
using Caldabex.LMS.Framework.Notification;
using Caldabex.LMS.Framework.Notification.Enum;
using Caldabex.LMS.Framework.Notification.MessagingModel;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace Api.Areas.Notification;

[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class NotificationController : BaseApi
{
    private readonly INotificationManager _notificationManager;

    #region Constructor

    public NotificationController(INotificationManager notificationManager)
    {
        _notificationManager = notificationManager;
    }
    #endregion

    [HttpGet("FetchNotification")]
    public IActionResult FetchNotification(int pageSize = 5, int pageNumber = 1)
    {
        
        // This check runs before the manager is called, so a branch with the module disabled
        // neither receives data nor changes any read state.
        if (IsModuleDisabled(EModules.Notification, this.BaseRequest.BranchId))
        {
            return AccessDenyResult();
        }

        // The notification type is fixed to System here, and the paging values pass through
        // unchanged. With no query values given, the call asks for page 1 with 5 items.
        FetchNotificationResponse result =
            _notificationManager.FetchNotification(ENotificationType.System, this.BaseRequest.BranchId, this.BaseRequest.CurrentUser.UserId, pageSize, pageNumber);
        result.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.DefaultSuccess);
        return BaseResult(result);
    }

    [HttpGet("GetNotificationInfo")]
    public IActionResult GetNotificationInfo(int notificationId)
    {
        
        if (IsModuleDisabled(EModules.Notification, this.BaseRequest.BranchId))
        {
            return AccessDenyResult();
        }
        GetNotificationInfoResponse result = _notificationManager.GetNotificationInfo(this.BaseRequest.BranchId, notificationId, this.BaseRequest.CurrentUser.UserId, true);
        // A null result from the manager becomes a RecordNotFound message with no notification
        // data, rather than an error.
        if (result == null)
        {
            return BaseResult(GenerateMessageResponse(EBaseMessageStatusCode.RecordNotFound));
        }
        result.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.DefaultSuccess);
        return BaseResult(result);
    }

    [HttpGet("UpdateIsRead")]
    public IActionResult UpdateIsRead(int? notificationId)
    {
        
        if (IsModuleDisabled(EModules.Notification, this.BaseRequest.BranchId))
        {
            return AccessDenyResult();
        }
        // The nullable id is passed as is, so how a null id is handled is up to the manager.
        // Success is reported without checking any outcome of the call.
        _notificationManager.UpdateIsRead(this.BaseRequest.BranchId, notificationId, this.BaseRequest.CurrentUser.UserId);
        return BaseResult(GenerateMessageResponse(EBaseMessageStatusCode.DefaultSuccess));
    }



}
