using Data.UnitOfWork;
using Framework.Base;
using Service.Log.ActivityLog.Response;

namespace Service.Log.ActivityLog;

public class ActivityLogService : BaseService, IActivityLogService
{
    /// <summary>
    /// How many sessions are listed.
    /// </summary>
    private const int SessionCount = 10;

    public ActivityLogService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public GetUserLastSessionListResponse GetUserLastSessionList(BaseRequest request)
    {
        return new GetUserLastSessionListResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            Items = UnitOfWork.ActivityLogRepository.GetUserLastSessionList(request.BranchId, request.CurrentUser.UserId, SessionCount)
        };
    }
}
