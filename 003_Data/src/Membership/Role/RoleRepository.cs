/*
 * Reads role permission data for a branch. It returns which operations a user's roles grant, which
 * role the user holds on the branch itself, and every role-operation pair in the branch.
 * Operations whose module is disabled for the branch are filtered out in SQL, and a null ModuleId
 * is treated as the NotSpecified module.
 */
using System.Data.SqlClient;
using Data.Membership.Role.Dtos;
using Data.Repository;
using Dapper;
using Model.Membership;

namespace Data.Membership.Role;

#region Implementations

public class RoleRepository : GenericRepository<Model.Membership.Role, int>, IRoleRepository
{
    public IEnumerable<RoleOperationsDto> GetRoleOperations(int branchId,int userId)
    {
        using (var conn = GetConnection)
        {
            // The user's roles are matched on any entity, not only the branch. DISTINCT collapses
            // repeats when the user holds the same role on several entities.
            var sqlCommand = $@"SELECT distinct Membership.Role.RoleId, Membership.RoleOperation.OperationId ,O.ModuleId
                                                   FROM Membership.Role
                          						 INNER JOIN Membership.RoleOperation ON Membership.Role.RoleId = Membership.RoleOperation.RoleId 
                                                   INNER JOIN Membership.UserRole ON Membership.Role.RoleId = Membership.UserRole.RoleId 
                          						 INNER JOIN Membership.Operation O ON O.OperationId = Membership.RoleOperation.OperationId
                                                   WHERE Membership.Role.BranchId={branchId} and Membership.UserRole.UserId ={userId}  
                          						 and coalesce(O.ModuleId , {(int)Framework.Enums.EModule.NotSpecified}) not in( select ModuleId from Basic.DisabledModule where Basic.DisabledModule.BranchId={branchId} )";

            return conn.Query<RoleOperationsDto>(sqlCommand, null, commandType: System.Data.CommandType.Text);
        }
    }

    public UserRoleDto GetSystemRoleOfUser(int userId, int branchId)
    {
        var s = "SELECT   r.RoleId Id,r.Name Title,r.IsStudent ";
        s += " FROM Membership.Role r INNER JOIN Membership.UserRole ur ON r.RoleId = ur.RoleId ";
        s += $" WHERE ur.EntityId ={branchId} And ur.EntityType ={(int)Framework.Enums.EEntityType.Branch} AND ur.UserId ={userId}";

        // Only a role held on the branch entity counts. With no such row the result is null, and
        // with several rows the first one returned wins.
        return GetConnection.Query<UserRoleDto>(s, null, commandType: System.Data.CommandType.Text).FirstOrDefault();
    }
    public List<RoleOperationsDto> GetAllBranchRoleOperationList(int branchId)
    {
        // Besides disabled modules, operations listed in BranchOperationDisable for the branch are
        // also dropped. Rows come back sorted by RoleId.
        var sql = $@"
select r.RoleId , ro.OperationId
from Membership.Role r
    join Membership.RoleOperation ro on ro.RoleId = r.RoleId
    join Membership.Operation o on o.OperationId = ro.OperationId
where r.BranchId={branchId}
  and coalesce(o.ModuleId , {(int)Framework.Enums.EModule.NotSpecified}) not in(select dm.ModuleId from Basic.DisabledModule dm where dm.BranchId={branchId})
  and o.OperationId not in(select bod.OperationId from LMS.BranchOperationDisable bod where bod.BranchId={branchId})
order by 1";

        return GetConnection.Query<RoleOperationsDto>(sql, null, commandType: System.Data.CommandType.Text).ToList();
    }
}

#endregion
