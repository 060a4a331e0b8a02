/*
 * The gamification operations: a module's component with the user's taken points, adding the
 * user's points, and the user's points with the branch's list.
 */
using Framework.Base;
using Service.Gamification.Point.Request;
using Service.Gamification.Point.Response;

namespace Service.Gamification.Point;

public interface IGamificationService
{
    GetGamificationComponentResponse GetGamificationComponent(GetGamificationComponentRequest request);
    /// <summary>The signed-in user takes the points of the component.</summary>
    BaseResponse CreateGamificationPoint(CreateGamificationPointRequest request);
    UserPointResponse UserPoint(ScoreHightRequest request);
}
