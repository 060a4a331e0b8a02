/*
 * Runs caller-supplied SQL on a new SqlConnection built from SandBoxManager's Welrinix connection
 * string, and returns Dapper's dynamic rows.
 */
using Dapper;

using Framework.Setting;

using System.Data.SqlClient;

namespace Data.SqlManager.SqlManager
{
    public class SqlManagerRepository : ISqlManagerRepository
    {
        public dynamic RunScriptWithReturnDynamic(string sql)
        {
            var connection = new SqlConnection(SandBoxManager.GetDataBaseConnectionInfo.Welrinix);
            return connection.Query(sql);
        }
    }
}
