/*
 * Lists operation and module id pairs. The inner join leaves out any operation whose ModuleId
 * matches no module.
 */
using System.Data.SqlClient;
using Data.Membership.Operation.Dtos;
using Data.Repository;
using Dapper;
using Model.Membership;

namespace Data.Membership.Operation;

#region Implementations
public class OperationRepository : GenericRepository<Model.Membership.Operation, int>, IOperationRepository
{
    public IEnumerable<OperationItemDto> GetOperationWidthModule()
    {
        using (var conn = GetConnection)
        {
            var sqlCommand =$@"SELECT Basic.Module.ModuleId, Membership.Operation.OperationId ";
            sqlCommand +=$@"FROM Basic.Module INNER JOIN ";
            sqlCommand +=$@"Membership.Operation ON Basic.Module.ModuleId = Membership.Operation.ModuleId";

            // Dapper buffers results by default, so all rows are read before the using block
            // disposes the connection.
            return conn.Query<OperationItemDto>(sqlCommand, null, commandType: System.Data.CommandType.Text);
        }
    }

   
}

#endregion
