/*
 * Standalone activity log contract for a user's last sessions in a branch.
 */
using Data.Repository;
using Model.Log;

namespace Data.Log.ActivityLog;

public interface IActivityLogRepository 
{
    List<Model.Log.ActivityLog> GetUserLastSessionList(int branchId, int userId, int rowCount);
}
