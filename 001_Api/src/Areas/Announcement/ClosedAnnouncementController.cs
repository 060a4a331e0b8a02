/*
 * Lets the current user close one announcement, then drops that user's cached announcement list.
 * The next GetUserAnnouncement call then reloads from the service instead of serving up to 60
 * minutes of old data.
 */
using Framework.Attributes;
using Framework.Cache;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using Service.Announcement.ClosedAnnouncement;
using Service.Announcement.ClosedAnnouncement.Request;
using Service.Announcement.Announcement.Request;
using Framework.Enums;

namespace Api.Areas.Announcement;
/// <summary>
/// کنترلر مربوط به بستن اطلاعیه
/// </summary>
[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class ClosedAnnouncementController : BaseApi
{
    private readonly IClosedAnnouncementService _closedAnnouncementService;

    public ClosedAnnouncementController(IClosedAnnouncementService closedAnnouncementService) : base()
    {
        _closedAnnouncementService = closedAnnouncementService;
    }
    [HttpPost("CloseAnnouncement")]
    public IActionResult CloseAnnouncement(CloseAnnouncementRequest request)
    {
        var response = _closedAnnouncementService.CloseAnnouncement(new(BaseRequest)
        {
            AnnouncementId = request.AnnouncementId
        });

        // The format and arguments must match the key built in AnnouncementController. The entry
        // is removed whatever the service response says.
        var cacheKey = string.Format("Api-BranchId:{0}-GetUserAnnouncement:UserId:{1}--EntityType:{2}-EntityId:{3}",
                  BaseRequest.BranchId, BaseRequest.CurrentUser.UserId, (int)EEntityType.Branch, BaseRequest.BranchId);
        CacheManager.Remove(cacheKey);
        return BaseResult(response);
    }
}
