/*
 * Serves practice data: a widget, current and past practice lists, and a single practice. Every
 * action first calls HasAccess for a specific operation and returns the access-denied result when
 * that check fails. Service requests are built from BaseRequest, and the injected IPracticeService
 * does the work. Its result goes straight to BaseResult, without the success message that the
 * notification endpoints attach.
 */
using Api.Base;
using Api.Base.Filter;
using Api.Hosting.ResultFilter;
using Framework.Base;
using Framework.Enums;
using Framework.Helper;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Service.Lesson.Lesson.Request;
using Service.Practice.Practice;
using Service.Practice.Practice.Request;

namespace Api.Areas.Practice;

[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class PracticeController : BaseApi
{
    private readonly IPracticeService _practiceService;

    public PracticeController(IPracticeService practiceService)
    {
        _practiceService = practiceService;
    }



    [HttpGet("GetPracticeWidget")]
    public IActionResult GetPracticeWidget()
    {
        // Access here is checked against the branch under the default entity type, not against a
        // specific entity.
        if (HasAccess(this.BaseRequest.BranchId, EEntityType.Default, (int)EOperation.PracticeWidget))
        {
            var result = _practiceService.GetPracticeWidget(new GetPracticeWidgetRequest(BaseRequest));
            return BaseResult(result);
        }
        return AccessDenyResult();
    }

    [HttpPost("FetchCurrentPracticeList")]
    public IActionResult FetchCurrentPracticeList([FromBody] CollectionHelper request)
    {
        // Both list endpoints build the same request type with the posted CollectionHelper. They
        // differ only in the operation checked and the service method called.
        if (HasAccess(this.BaseRequest.BranchId, EEntityType.Default, (int)EOperation.PracticeListNotDone))
        {
            var result = _practiceService.GetCurrentPracticeList(new GetPracticeWidgetRequest(BaseRequest)
            {
                CollectionHelper = request
            });
            return BaseResult(result);
        }
        return AccessDenyResult();
    }


    [HttpPost("FetchPastPracticeList")]
    public IActionResult FetchPastPracticeList([FromBody] CollectionHelper request)
    {
        if (HasAccess(this.BaseRequest.BranchId, EEntityType.Default, (int)EOperation.PracticeListDone))
        {
            var result = _practiceService.GetPastPracticeList(new GetPracticeWidgetRequest(BaseRequest)
            {
                CollectionHelper = request
            });
            return BaseResult(result);
        }
        return AccessDenyResult();
    }


    [HttpGet("GetPractice")]
    public IActionResult GetPractice([FromQuery] int practiceId, int presentedLessonId)
    {
        // Unlike the other actions, access is checked against the presented lesson as the entity,
        // not against the branch.
        if (HasAccess(presentedLessonId, EEntityType.PresentedLesson, (int)EOperation.CompetitionMedalPresentedLesson))
        {
            // The CDN URL is read from the cached definitions on every call and sent to the
            // service along with both ids.
            var result = _practiceService.GetPractice(new GetPracticeRequest(BaseRequest)
            {
                PracticeId = practiceId,
                CdnUrl = GetCacheDefinition(DefinitionConstant.CdnUrl),
                PresentedLessonId = presentedLessonId
            });
            return BaseResult(result);
        }
        return AccessDenyResult();
    }
}
