/*
 * Serves the FAQ list over GET: the caller must hold the branch-level FAQ permission, and the
 * service builds the list from the request context alone.
 */
using Service.Faq;
using Service.Faq.Request;

namespace Api.Areas.Faq;

[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class FaqController : BaseApi
{
    private readonly IFaqService _faqService;

    public FaqController(IFaqService faqService)
    {
        _faqService = faqService;
    }

    [HttpGet("GetFaqList")]
    public IActionResult GetFaqList()
    {
        // The check uses the caller's own branch from BaseRequest, so no client-supplied id is
        // involved.
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.Faq))
            return AccessDenyResult();
        var response = _faqService.GetFaqList(new GetFaqListRequest(BaseRequest));

        return BaseResult(response);
    }
}
