using Framework.Base;
using Service.Log.ActivityLog.Response;

namespace Service.Log.ActivityLog;

public interface IActivityLogService
{
    /// <summary>
    /// The signed-in user's last sign-ins and sign-outs in the branch (Log database), newest first.
    /// </summary>
    GetUserLastSessionListResponse GetUserLastSessionList(BaseRequest request);
}
