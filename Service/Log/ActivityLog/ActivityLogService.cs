/*
 * Returns the signed-in user's recent sessions in the branch from the activity-log repository. The
 * repository receives the branch, the user and SessionCount as the number to list, and the result
 * is wrapped in a list response with the default message.
 */
using Data.UnitOfWork;
using Framework.Base;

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

    public ListResponse<Model.Log.ActivityLog> GetUserLastSessionList(BaseRequest request)
    {
        return new ListResponse<Model.Log.ActivityLog>
        {
            MessageResponse = GenerateMessageResponse(request),
            Items = UnitOfWork.ActivityLogRepository.GetUserLastSessionList(request.BranchId, request.CurrentUser.UserId, SessionCount)
        };
    }
}
