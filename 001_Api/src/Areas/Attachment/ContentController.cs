/*
 * Exposes lesson content to the client: reading a content item, marking it complete, and two
 * lookup variants. GetDetail and CompleteContent both require ViewLessonRelatedContent on the
 * lesson. The content-repository lookup first requires LearningToolsModule to be enabled for the
 * branch. Each action wraps BaseRequest, the lesson id and the section-detail id into a service
 * request and returns the service's answer unchanged.
 */
using Framework.Attributes;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using Service.Attachment.Content;
using Service.Attachment.Content.Request;

namespace Api.Areas.Attachment;

/// <summary>
/// کنترلر مربوط به محتوا
/// </summary>
[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class ContentController : BaseApi
{
    private readonly IContentService _contentService;


    public ContentController(IContentService contentService) : base()
    {
        _contentService = contentService;
    }

    [HttpGet("GetDetail")]
    public IActionResult GetDetail(int presentedLessonId, int sectionDetailId)
    {
        // Access is checked on the lesson id from the query string, and the same ids then go to
        // the service.
        if (!HasAccess(presentedLessonId, Framework.Enums.EEntityType.PresentedLesson, Framework.Enums.EOperation.ViewLessonRelatedContent))
        {
            return AccessDenyResult();
        }

        return BaseResult(_contentService.GetContent(new(BaseRequest, presentedLessonId, sectionDetailId)));
    }

    [HttpPost("CompleteContent")]
    public IActionResult CompleteContent(CompleteContentRequest request)
    {
        // Access is checked on the lesson id sent in the body, and that id is passed to the
        // service together with the section detail.
        if (!HasAccess(request.PresentedLessonId, Framework.Enums.EEntityType.PresentedLesson, Framework.Enums.EOperation.ViewLessonRelatedContent))
        {
            return AccessDenyResult();
        }

        return BaseResult(_contentService.CompleteContent(new(BaseRequest, request.PresentedLessonId,
            request.SectionDetailId)));
    }

    [HttpGet("GetContentDetailFromContentRepository")]
    public IActionResult GetContentDetailFromContentRepository(int? presentedLessonId, int? sectionDetailId)
    {
        // Module state is checked before input, so a disabled module returns access denied even
        // when ids are missing.
        if (IsModuleDisabled(Framework.Enums.EModules.LearningToolsModule, BaseRequest.BranchId))
        {
            return AccessDenyResult();
        }

        // Only absence is rejected; a supplied zero passes through to the service.
        if (!sectionDetailId.HasValue ||
            !presentedLessonId.HasValue)
        {
            return BaseResult(new(GenerateMessageResponse(Framework.Enums.EBaseMessageStatusCode.Active_BadRequest)));
        }

        return BaseResult(_contentService.GetContentDetailFromContentRepository(new(BaseRequest, presentedLessonId.Value, sectionDetailId.Value)));
    }

    [HttpGet("GetFreeContent")]
    public IActionResult GetFreeContent(int? presentedLessonId, int? sectionDetailId)
    {
        // Uses the same missing-id rule as above, followed by a direct service call.
        if (!sectionDetailId.HasValue ||
            !presentedLessonId.HasValue)
        {
            return BaseResult(new(GenerateMessageResponse(Framework.Enums.EBaseMessageStatusCode.Active_BadRequest)));
        }

        return BaseResult(_contentService.GetFreeContent(new(BaseRequest, presentedLessonId.Value, sectionDetailId.Value)));
    }
}
