using Framework.Base;

namespace Service.Log.ActivityLog;

public interface IActivityLogService
{
    /// <summary>
    /// The signed-in user's last sign-ins and sign-outs in the branch (Log database), newest first.
    /// </summary>
    ListResponse<Model.Log.ActivityLog> GetUserLastSessionList(BaseRequest request);
}
