/*
 * Looks up one log entity type by its key. It uses a fresh connection from the sandbox settings,
 * which is disposed when the call returns.
 */
using System.Data.SqlClient;
using Dapper;
using Framework.Setting;
using Model.Log;

namespace Data.Log.EntityType
{
    #region Implementations

    public class EntityTypeRepository : IEntityTypeRepository
    {
        public Model.Log.EntityType GetById(int entityTypeId)
        {

            using var conn = new SqlConnection(SandBoxManager.GetDataBaseConnectionInfo.Vita);
            return conn.Get<Model.Log.EntityType>(entityTypeId);
        }
    }
    #endregion
}
