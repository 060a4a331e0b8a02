/*
 * Serves the current user's announcements for their branch through a read-through cache. After a
 * branch-level permission check, it builds a key from the branch and user, returns the cached
 * value on a hit and otherwise asks the announcement service. The service answer is returned
 * either way and is cached for 60 minutes.
 */
using Framework.Attributes;
using Framework.Cache;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using Service.Announcement.Announcement;
using Service.Announcement.Announcement.Request;
using System.Linq;
using Framework.Enums;

namespace Api.Areas.Announcement;

/// <summary>
/// کنترلر مربوط به اطلاعیه
/// </summary>
[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]

public class AnnouncementController : BaseApi
{
    private readonly IAnnouncementService _announcementService;

    public AnnouncementController(IAnnouncementService announcementService) : base()
    {
        _announcementService = announcementService;
    }

    [HttpGet("GetUserAnnouncement")]
    public IActionResult GetUserAnnouncement()
    {
        if (!HasAccess(BaseRequest.BranchId, Framework.Enums.EEntityType.Branch, Framework.Enums.EOperation.UserAnnouncements))
        {
            return AccessDenyResult();
        }

        // ClosedAnnouncementController removes this exact key after a close, so both formats must
        // stay identical.
        var cacheKey = string.Format("Api-BranchId:{0}-GetUserAnnouncement:UserId:{1}--EntityType:{2}-EntityId:{3}",
            BaseRequest.BranchId, BaseRequest.CurrentUser.UserId, (int)EEntityType.Branch, BaseRequest.BranchId);

        var cachedValue = CacheManager.Read(cacheKey);
        // A null read counts as a cache miss.
        if (cachedValue == null)
        {
            var response = _announcementService.GetUserAnnouncement(new(BaseRequest));

            cachedValue = response;

            // An empty result is returned but not cached, so the next call queries the service
            // again.
            if (response.Items.Any())
            {
                CacheManager.Write(cacheKey, cachedValue, ECacheTime.Min60);
            }
        }

        return BaseResult(cachedValue);
    }
}
