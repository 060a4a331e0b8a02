/*
 * H5P content endpoints. GetH5PDetail and CompleteH5P check the PresentLessonTask permission on
 * the given presented lesson. The repository variant first checks that the Repository module is
 * enabled for the branch. GetFreeH5P only checks that both ids are present. Every path passes the
 * lesson and section detail ids, plus BaseRequest, to the H5P service.
 */
using Service.H5P.H5P;
using Service.H5P.H5P.Request;

namespace Api.Areas.H5P;

[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class H5PController : BaseApi
{
    private readonly IH5PService _h5PService;

    public H5PController(IH5PService h5PService)
    {
        _h5PService = h5PService;
    }

    [HttpGet("GetH5PDetail")]
    public IActionResult GetH5PDetail([FromQuery] int sectionDetailId, int presentedLessonId)
    {
        // Only the lesson id is checked. The sectionDetailId is passed on without its own check.
        if (!HasAccess(presentedLessonId, EEntityType.PresentedLesson, EOperation.PresentLessonTask))
        {
            return AccessDenyResult();
        }

        var response = _h5PService.GetH5P(new GetH5PRequest(BaseRequest, presentedLessonId, sectionDetailId));
        return BaseResult(response);
    }

    [HttpPost("CompleteH5P")]
    public IActionResult CompleteH5P([FromBody] CompleteH5PRequest request)
    {
        if (!HasAccess(request.PresentedLessonId, EEntityType.PresentedLesson, EOperation.PresentLessonTask))
        {
            return AccessDenyResult();
        }

        // A new request is built from BaseRequest with only the two ids copied, so caller context
        // comes from the server, not the body.
        var response = _h5PService.CompleteH5P(new CompleteH5PRequest(BaseRequest)
        {
            PresentedLessonId = request.PresentedLessonId,
            SectionDetailId = request.SectionDetailId
        });
        return BaseResult(response);
    }
    
    [HttpGet("GetH5PDetailFromContentRepository")]
    public IActionResult GetH5PDetailFromContentRepository([FromQuery] int? sectionDetailId, int? presentedLessonId)
    {
        // This action checks module state, not user permission. If the Repository module is
        // disabled for the branch, the result is access denied, even before the ids are checked.
        if (IsModuleDisabled(EModules.Repository, BaseRequest.BranchId))
            return AccessDenyResult();

        if (sectionDetailId is null || presentedLessonId is null)
            return BaseResult(GenerateMessageResponse(EBaseMessageStatusCode.ReceivedParameterIsEmpty));
        
        // The casts are reached only after both nullable ids passed the null check above.
        var response = _h5PService.GetH5PDetailFromContentRepository(new GetH5PRequest(BaseRequest, (int)presentedLessonId, (int)sectionDetailId));
        return BaseResult(response);
    }
    
    [HttpGet("GetFreeH5P")]
    public IActionResult GetFreeH5P([FromQuery] int? sectionDetailId, int? presentedLessonId)
    {
        if (sectionDetailId is null || presentedLessonId is null)
            return BaseResult(GenerateMessageResponse(EBaseMessageStatusCode.ReceivedParameterIsEmpty));
        
        // The same GetH5PRequest shape as the other reads is sent to a separate service method,
        // GetFreeH5P.
        var response = _h5PService.GetFreeH5P(new GetH5PRequest(BaseRequest, (int)presentedLessonId, (int)sectionDetailId));
        return BaseResult(response);
    }
}
