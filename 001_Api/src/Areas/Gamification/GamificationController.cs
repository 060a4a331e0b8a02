/*
 * Returns the caller's gamification points through one GET endpoint. It is gated by the
 * Gamification operation on the caller's branch.
 */
using Service.Gamification.Point;
using Service.Gamification.Point.Request;

namespace Api.Areas.Gamification;

[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class GamificationController : BaseApi
{
    private readonly IGamificationService _gamificationService;

    public GamificationController(IGamificationService gamificationService)
    {
        _gamificationService = gamificationService;
    }

    [HttpGet("GetUserPoint")]
    public IActionResult GetUserPoint()
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.Gamification))
            return AccessDenyResult();

        // The request is built only from BaseRequest, so the points come from the caller's own
        // context.
        var response = _gamificationService.UserPoint(new ScoreHightRequest(BaseRequest));
        return BaseResult(response);
    }
}
