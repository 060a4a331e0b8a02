/*
 * Builds the signed-in user's score sheet for one presented lesson: the lesson's pass score, the
 * user's score row, and one line per activity with its maximum and the user's points. The lesson
 * is read first, and a missing lesson stops the method with RecordNotFound before the other reads
 * run.
 */
using Data.UnitOfWork;
using Framework.Enums;
using Service.LMS.PresentedLessonScore.Request;
using Service.LMS.PresentedLessonScore.Response;

namespace Service.LMS.PresentedLessonScore;

public class PresentedLessonScoreService : BaseService, IPresentedLessonScoreService
{
    public PresentedLessonScoreService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public GetPresentedLessonScoreResponse GetPresentedLessonScore(GetPresentedLessonScoreRequest request)
    {
        var presentedLesson = UnitOfWork.PresentedLessonRepository.Get(request.PresentedLessonId);
        if (presentedLesson == null)
            return new GetPresentedLessonScoreResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };

        // This one object is the parameter set for all three queries below; the activity-score
        // query uses only UserId.
        var parameters = new { request.PresentedLessonId, request.CurrentUser.UserId };
        var score = UnitOfWork.PresentedLessonScoreRepository.Get("where PresentedLessonId=@PresentedLessonId and UserId=@UserId", parameters);
        var activities = UnitOfWork.PresentedLessonActivityRepository.GetList("where PresentedLessonId=@PresentedLessonId", parameters)
            .OrderBy(a => a.PresentedLessonActivityId).ToList();
        // All of the user's activity scores are loaded, then only those of this lesson's
        // activities are kept. When an activity was scored more than once, Last keeps the final
        // row in the order the repository returned them, so rows scoring 7 then 9 give 9.
        var points = UnitOfWork.PresentedLessonActivityScoreRepository.GetList("where UserId=@UserId", parameters)
            .Where(a => activities.Any(b => b.PresentedLessonActivityId == a.PresentedLessonActivityId))
            .GroupBy(a => a.PresentedLessonActivityId).ToDictionary(a => a.Key, a => a.Last().Score);
        return new GetPresentedLessonScoreResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            PresentedLessonId = request.PresentedLessonId,
            Score = score?.Score,
            FinalScore = score?.FinalScore,
            PassScore = presentedLesson.PassScore,
            Items = activities.Select(a => new ActivityScoreItem
            {
                PresentedLessonActivityId = a.PresentedLessonActivityId, Title = a.Title, MaxScore = a.Score,
                Score = points.TryGetValue(a.PresentedLessonActivityId, out var point) ? point : null
            }).ToList()
        };
    }
}
