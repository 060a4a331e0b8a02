/*
 * Provides list, create, update and delete actions for unnecessary-course reasons. Each action is
 * a thin pass-through: it copies the request fields (title, code or id) into a service request
 * built on BaseRequest. The service result is then returned through BaseResult without further
 * handling.
 */
using Framework.Attributes;
using Framework.Helper;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using Service.Basic.UnnecessaryCourseReason;

namespace Api.Areas.Basic;

/// <summary>
/// کنترلر مربوط به علت غیر ضروری
/// </summary>
[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class UnnecessaryCourseReason : BaseApi
{
    private readonly IUnnecessaryCourseReasonService _unnecessaryCourseReasonService;

    public UnnecessaryCourseReason(IUnnecessaryCourseReasonService unnecessaryCourseReasonService) : base()
    {
        _unnecessaryCourseReasonService = unnecessaryCourseReasonService;
    }

    /// <summary>
    /// This is the only action here that carries the Anonymous attribute. List options arrive in
    /// the body as a CollectionHelper and go to the service together with BaseRequest.
    /// </summary>
    [HttpPost("FetchUnnecessaryCourseReasonList")]
    [Anonymous]
    public IActionResult FetchUnnecessaryCourseReasonList([FromBody] CollectionHelper request)
    {
        return BaseResult(_unnecessaryCourseReasonService.GetUnnecessaryCourseReasonList(new(BaseRequest, request)));
    }

    [HttpPost("CreateUnnecessaryCourseReason")]
    public IActionResult CreateUnnecessaryCourseReason(Service.Basic.UnnecessaryCourseReason.Request.CreateUnnecessaryCourseReasonRequest request)
    {
        // Title and code are passed exactly as sent.
        return BaseResult(_unnecessaryCourseReasonService.CreateUnnecessaryCourseReason(new(BaseRequest, request.Title,
                request.Code)));
    }

    [HttpPost("UpdateUnnecessaryCourseReason")]
    public IActionResult UpdateUnnecessaryCourseReason(Service.Basic.UnnecessaryCourseReason.Request.UpdateUnnecessaryCourseReasonRequest request)
    {
        // The id selects which reason changes, and the new title and code are passed as sent.
        return BaseResult(_unnecessaryCourseReasonService.UpdateUnnecessaryCourseReason(new(BaseRequest, request.UnnecessaryCourseReasonId, request.Title,
            request.Code)));
    }

    [HttpPost("DeleteUnnecessaryCourseReason")]
    public IActionResult DeleteUnnecessaryCourseReason(Service.Basic.UnnecessaryCourseReason.Request.DeleteUnnecessaryCourseReasonRequest request)
    {
        // Only the id is needed to delete.
        return BaseResult(_unnecessaryCourseReasonService.DeleteUnnecessaryCourseReason(new(BaseRequest, request.UnnecessaryCourseReasonId)));
    }
}
