/*
 * Reads and records gamification points. It answers the branch's component for a module with what
 * the user has taken from it, adds a point row for the signed-in user, and reports the user's
 * points, best badge and the branch's list. Each method reads or writes only through the unit of
 * work's repositories.
 */
using Data.UnitOfWork;
using Framework.Base;
using Service.Gamification.Point.Request;
using Service.Gamification.Point.Response;

namespace Service.Gamification.Point;

public class GamificationService : BaseService, IGamificationService
{
    public GamificationService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public GetGamificationComponentResponse GetGamificationComponent(GetGamificationComponentRequest request)
    {
        var component = UnitOfWork.ComponentRepository.Get("where BranchId=@BranchId and Module=@Module",
            new { request.BranchId, Module = (int)request.GamificationModule });
        // No component is not an error: the answer has the default message, ComponentId 0,
        // IsActive false and no points.
        if (component == null)
            return new GetGamificationComponentResponse { MessageResponse = GenerateMessageResponse(request) };

        // An anonymous caller is looked up as user 0.
        var taken = UnitOfWork.PointRepository.GetList("where ComponentId=@ComponentId and UserId=@UserId",
            new { component.ComponentId, UserId = request.CurrentUser?.UserId ?? 0 }).ToList();
        // TakenPoint sums the user's rows, so rows of 5 and 10 give 15; LastDate is the latest
        // row's time, or null when there are none.
        return new GetGamificationComponentResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            ComponentId = component.ComponentId,
            IsActive = component.IsActive,
            Point = component.Point,
            MaxPoint = component.MaxPoint,
            TakenPoint = taken.Sum(a => a.TakenPoint),
            LastDate = taken.Count == 0 ? null : taken.Max(a => a.CreateDateTime)
        };
    }

    public BaseResponse CreateGamificationPoint(CreateGamificationPointRequest request)
    {
        // The row is added as given, without reading the component; a null Point is stored as 0.
        UnitOfWork.PointRepository.Add(new Model.Gamification.Point
        {
            ComponentId = request.ComponentId, UserId = request.CurrentUser.UserId, TakenPoint = request.Point ?? 0, CreateDateTime = DateTime.Now
        });
        return new BaseResponse(GenerateMessageResponse(request));
    }

    public UserPointResponse UserPoint(ScoreHightRequest request)
    {
        return new UserPointResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            UserPoint = UnitOfWork.PointRepository.UserPoint(request.BranchId, request.CurrentUser.UserId),
            Badge = UnitOfWork.BadgeRepository.GetBestBadge(request.CurrentUser.UserId),
            Items = UnitOfWork.PointRepository.UsersPoint(request.BranchId)
        };
    }
}
