/*
 * Serves virtual classes: a cached dashboard widget, current and past meeting lists, entry to a
 * live meeting, and access to recorded classes and sessions. The entry and recording calls get
 * connection settings for the class through GetAdobeConnectConection. They pass the admin
 * credentials, plus a user name and password built per user by AdobeConnectHelper, to
 * IMeetingService. GenerateTimeBeforeEnterMeeting is read from a cached definition during a
 * request and then copied into the entry or recording request.
 */
using Api.Areas.SkyRoom;
using Framework;
using Framework.Constant;
using Framework.Enums;
using Framework.Helper;
using Microsoft.AspNetCore.Mvc;
using Service.Report.Report.Request;
using Service.VirtualClass.Meeting;
using Service.VirtualClass.Meeting.Request;

namespace Api.Areas.VirtualClass;

[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class MeetingController : BaseApi
{
    #region Constructor

    private readonly IMeetingService _meetingService;

    /// <summary>
    /// Stays 0 unless a non-blank cached definition is read; GetEnterVirtualClass and
    /// GetRecordedMeetingSession set it before using it.
    /// </summary>
    private int GenerateTimeBeforeEnterMeeting;

    public MeetingController(IMeetingService meetingService)
    {
        _meetingService = meetingService;
    }

    #endregion

    #region Widget

    #region GetMeetingWidget

    /// <summary>
    /// دریافت جلسات "مجازی کلاس" جاری در داشبورد
    /// </summary>
    [HttpGet("GetMeetingWidget")]
    public IActionResult GetMeetingWidget()
    {
        // The check comes before the cache read, so cached data is only served to permitted users.
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, (int)EOperation.ReportMeetingDetail))
        {
            return AccessDenyResult();
        }

        // The key is per branch and per user; for branch 3 and user 17 it is
        // "Api-BranchId:3-GetMeetingWidget:UserId:17-".
        string cacheKey =
            $"Api-BranchId:{BaseRequest.BranchId}-GetMeetingWidget:UserId:{BaseRequest.CurrentUser.UserId}-";

        var response = CacheManager.Read(cacheKey);

        if (response == null)
        {
            var result = _meetingService.GetMeetingWidget(new GetMeetingWidgetRequest(BaseRequest));
            response = result;

            // Empty widgets are not cached, so they are fetched again on the next call.
            if (result.Items.Any())
            {
                CacheManager.Write(cacheKey, response, ECacheTime.Minute0To15);
            }
        }

        return BaseResult(response);
    }

    #endregion

    #endregion

    #region PresentedLoginClass

    /// <summary>
    /// Requires the EnterMeetingHasRecord operation on the class, then sends the class's connection
    /// settings and the caller's derived credentials to the service.
    /// </summary>
    [HttpGet("GetPresentedLessonRecordClass")]
    public IActionResult GetPresentedLessonRecordClass(int presentedLessonId)
    {
        if (!HasAccess(presentedLessonId, EEntityType.Class, (int)EOperation.EnterMeetingHasRecord))
        {
            return AccessDenyResult();
        }

        // Connection settings are chosen per class, so different classes can use different servers
        // or admin accounts.
        var adobeConnectConection = GetAdobeConnectConection(presentedLessonId);

        var response = _meetingService.GetPresentedLessonRecordClass(
            new GetPresentedLessonRecordClassRequest(BaseRequest, presentedLessonId, adobeConnectConection.BaseUrl,
                adobeConnectConection.AdminUsername, adobeConnectConection.AdminPassword,
                Framework.Utility.AdobeConnectHelper.RefactoredUsername(
                    BaseRequest.CurrentUser.UserName, GetCacheDefinition(DefinitionConstant.AdobeConnectUserNamePrefix)),
                Framework.Utility.AdobeConnectHelper.GeneratePassWordAdobe(BaseRequest.CurrentUser.UserName)));
        return BaseResult(response);
    }

    #endregion


    #region FetchPastMeetingList

    /// <summary>
    /// دریافت لیست کلاس های مجازی گذشته
    /// </summary>
    [HttpPost("FetchPastMeetingList")]
    public IActionResult FetchPastMeetingList(CollectionHelper request)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, (int)EOperation.ListPastMeeting))
        {
            return AccessDenyResult();
        }

        // The posted CollectionHelper is passed on unchanged inside the service request.
        var response = _meetingService.FetchPastMeetingList(new FetchPastMeetingListRequest(BaseRequest)
        {
            CollectionHelper = request
        });

        return BaseResult(response);
    }

    #endregion

    #region FetchCurrentMeetingList

    /// <summary>
    /// دریافت لیست کلاس های مجازی جاری
    /// </summary>
    [HttpPost("FetchCurrentMeetingList")]
    public IActionResult FetchCurrentMeetingList(CollectionHelper request)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, (int)EOperation.ListCurrentMeeting))
        {
            return AccessDenyResult();
        }

        var response = _meetingService.FetchCurrentMeetingList(new FetchCurrentMeetingListRequest(BaseRequest)
        {
            CollectionHelper = request
        });

        return BaseResult(response);
    }

    #endregion

    #region EnterVirtulClass

    [HttpGet("GetEnterVirtualClass")]
    public IActionResult GetEnterVirtualClass(int presentedLessonId, int sectionDetailMeetingId)
    {
        // A non-positive meeting id is rejected before any lookup.
        if (sectionDetailMeetingId <= 0)
        {
            return BaseResult(
                new MessageResponse<BaseMessage>(GenerateMessageResponse(EBaseMessageStatusCode.OperationFailed)));
        }

        // The service resolves the meeting and the class it belongs to from the section-detail id
        // and the current user.
        var (meetingId, actualPresentedLessonId) = _meetingService.FindMeetingIdAndPresentedLessonId(
            sectionDetailMeetingId, BaseRequest.CurrentUser.UserId);

        // چک کردن اینکه جلسه ورودی متعلق به کلاس موجود در قالب هست یا نه
        if (actualPresentedLessonId != presentedLessonId)
        {
            // Refuses the call when the meeting belongs to a different class than the one named by
            // the caller.
            return BaseResult(new MessageResponse<BaseMessage>(
                GenerateMessageResponse(EBaseMessageStatusCode.SectionDetailMeetingIdButNotPresentedLessonId)));
        }

        // A non-blank value must be numeric, since Convert.ToInt32 throws on other text.
        string timeBeforeEnterMeeting = GetCacheDefinition(DefinitionConstant.GenerateTimeBeforeEnterMeeting);
        if (!string.IsNullOrWhiteSpace(timeBeforeEnterMeeting))
        {
            GenerateTimeBeforeEnterMeeting = Convert.ToInt32(timeBeforeEnterMeeting);
        }

        // HasAccess runs only for a nonzero class id. Because of the match check above, reaching
        // this line with 0 means both the query value and the resolved value were 0.
        if (actualPresentedLessonId != 0 &&
            !HasAccess(actualPresentedLessonId, EEntityType.Class, (int)EOperation.EnterMeeting))
        {
            return AccessDenyResult();
        }

        // Settings are looked up with the resolved class id, which equals the query value at this
        // point.
        var adobeConnectConection = GetAdobeConnectConection(actualPresentedLessonId);

        var response = _meetingService.GetEnterVirtualClass(new GetEnterVirtualClassRequest(BaseRequest,
            actualPresentedLessonId,
            meetingId, sectionDetailMeetingId, adobeConnectConection.BaseUrl, adobeConnectConection.AdminUsername,
            adobeConnectConection.AdminPassword,
            Framework.Utility.AdobeConnectHelper.RefactoredUsername(
                BaseRequest.CurrentUser.UserName, GetCacheDefinition(DefinitionConstant.AdobeConnectUserNamePrefix)),
            Framework.Utility.AdobeConnectHelper.GeneratePassWordAdobe(BaseRequest.CurrentUser.UserName))
        {
            // Carries the configured value, or 0 when no definition was read.
            CheckTimeBeforeEnterMeeting = GenerateTimeBeforeEnterMeeting
        });
        return BaseResult(response);
    }

    #endregion

    #region GetRecordedMeetingSession

    [HttpGet("GetRecordedMeetingSession")]
    public IActionResult GetRecordedMeetingSession(int presentedLessonId, int sectionDetailMeetingSessionId)
    {
        // Both ids must be positive, or the call fails with OperationFailed.
        if (presentedLessonId <= 0 || sectionDetailMeetingSessionId <= 0)
        {
            return BaseResult(
                new MessageResponse<BaseMessage>(GenerateMessageResponse(EBaseMessageStatusCode.OperationFailed)));
        }

        if (!HasAccess(presentedLessonId, EEntityType.Class, (int)EOperation.EnterMeetingHasRecord))
        {
            return AccessDenyResult();
        }

        // Settings are chosen for the requested class before the service resolves which class the
        // session belongs to.
        var adobeConnectConection = GetAdobeConnectConection(presentedLessonId);

        string timeBeforeEnterMeeting = GetCacheDefinition(DefinitionConstant.GenerateTimeBeforeEnterMeeting);
        if (!string.IsNullOrWhiteSpace(timeBeforeEnterMeeting))
        {
            GenerateTimeBeforeEnterMeeting = Convert.ToInt32(timeBeforeEnterMeeting);
        }

        // The response reports the class of the session. Access is checked again only when it
        // differs from the requested class, which was already checked above.
        var response = _meetingService.GetRecordedMeetingSession(new GetRecordedMeetingSessionRequest(BaseRequest,
            presentedLessonId, sectionDetailMeetingSessionId, adobeConnectConection.BaseUrl,
            adobeConnectConection.AdminUsername, adobeConnectConection.AdminPassword,
            Framework.Utility.AdobeConnectHelper.RefactoredUsername(
                BaseRequest.CurrentUser.UserName, GetCacheDefinition(DefinitionConstant.AdobeConnectUserNamePrefix)),
            Framework.Utility.AdobeConnectHelper.GeneratePassWordAdobe(BaseRequest.CurrentUser.UserName),
            GenerateTimeBeforeEnterMeeting));

        //چک کردن دسترسی ورود به کلاس موجود در جلسه ضبط شده
        if (response.PresentedLessonId != presentedLessonId &&
            !HasAccess(response.PresentedLessonId, EEntityType.Class, (int)EOperation.EnterMeetingHasRecord))
        {
            return AccessDenyResult();
        }


        return BaseResult(response);
    }

    #endregion
}
