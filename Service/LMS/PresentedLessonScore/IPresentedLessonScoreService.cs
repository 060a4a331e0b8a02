using Service.LMS.PresentedLessonScore.Request;
using Service.LMS.PresentedLessonScore.Response;

namespace Service.LMS.PresentedLessonScore;

public interface IPresentedLessonScoreService
{
    /// <summary>
    /// The signed-in user's score in a presented lesson (score, final score, pass score) and the points of each of its
    /// activities.
    /// </summary>
    GetPresentedLessonScoreResponse GetPresentedLessonScore(GetPresentedLessonScoreRequest request);
}
