/*
 * Reads a user's most recent activity log entries in a branch. Each call opens and disposes its
 * own connection to the Vita database.
 */
using System.Data;
using System.Data.SqlClient;
using Dapper;
using Framework.Setting;
using Model.Log;

namespace Data.Log.ActivityLog;

#region Implementations
public class ActivityLogRepository : IActivityLogRepository
{

    public List<Model.Log.ActivityLog> GetUserLastSessionList(int branchId, int userId, int rowCount)
    {
        using var conn = new SqlConnection(SandBoxManager.GetDataBaseConnectionInfo.Vita);
        // TOP takes rowCount and rows are sorted by ActivityLogId descending. For example,
        // rowCount 5 returns the five newest entries among the four listed types.
        var sqlCommand = $@"
         select top ({rowCount}) *
         from [Log].[ActivityLog]
         where BranchId={branchId} and UserId={userId}
           and (ActivityLogType=1 or ActivityLogType=3 or ActivityLogType=202 or ActivityLogType=295)
           --and TemplateId in(2 , 4 , 274 , 442)
         order by ActivityLogId desc";

        return conn.Query<Model.Log.ActivityLog>(sqlCommand, null, commandType: CommandType.Text).ToList();
    }

}
#endregion
