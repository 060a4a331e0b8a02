/*
 * Serves a presented lesson's score over HTTP GET. The action checks the caller's access to that
 * lesson, then passes the base request context and the id to the injected score service, and wraps
 * the service's result in the base response.
 */
using Framework.Enums;
using Microsoft.AspNetCore.Mvc;
using Service.LMS.PresentedLessonScore;
using Service.LMS.PresentedLessonScore.Request;

namespace Api.Areas.LMS;

[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class PresentedLessonScoreController : BaseApi
{
    private readonly IPresentedLessonScoreService _presentedLessonScoreService;

    public PresentedLessonScoreController(IPresentedLessonScoreService presentedLessonScoreService)
    {
        _presentedLessonScoreService = presentedLessonScoreService;
    }

    [HttpGet("GetPresentedLessonScore")]
    public IActionResult GetPresentedLessonScore([FromQuery] int presentedLessonId)
    {
        // The check uses the GetLearningPath operation, not a score-specific one. If access is
        // denied, the action returns early and the service is never called.
        if (!HasAccess(presentedLessonId, EEntityType.PresentedLesson, EOperation.GetLearningPath))
            return AccessDenyResult();

        var result = _presentedLessonScoreService.GetPresentedLessonScore(new GetPresentedLessonScoreRequest(BaseRequest, presentedLessonId));

        return BaseResult(result);
    }
}
