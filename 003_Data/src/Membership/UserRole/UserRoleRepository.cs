/*
 * Reads and writes user-role links, where each link ties a user and a role to an entity identified
 * by its type and id. Enum arguments are cast to int because the columns store integers. The
 * counting and listing queries join the role or user table to filter or label their results.
 */
using System.Data;
using System.Data.SqlClient;
using Data.Membership.UserRole.Dtos;
using Data.Repository;
using Dapper;
using Framework.Enums;
using Model.Membership;

namespace Data.Membership.UserRole;

#region Implementations

public class UserRoleRepository : GenericRepository<Model.Membership.UserRole, int>, IUserRoleRepository
{
    public Model.Membership.UserRole GetUserRole(int userId, EEntityType entityType, int entityId)
    {
        // Returns the generic Get result for the link matching this user, entity type and entity
        // id.
        return Get("where UserId=@userId and EntityType=@entityType and EntityId=@entityId", new { userId, entityType = (int)entityType, entityId });
    }

    public List<Model.Membership.UserRole> GetUserRoleListByEntityTypeAndEntityId(EEntityType entityType, int entityId)
    {
        return GetList("where EntityType=@EntityType and EntityId=@EntityId", new { entityType = (int)entityType, entityId }).ToList();
    }

    /// <summary>
    /// Stamps the row with the local time and the given source, then returns whatever the generic
    /// Add returns.
    /// </summary>
    public int? AddUserRole(int userId, int roleId, EEntityType entityType, int entityId, ESource source)
    {
        var userRole = new Model.Membership.UserRole
        {
            EntityId = entityId,
            EntityType = (int)entityType,
            RoleId = roleId,
            UserId = userId,
            CreateDateTime = DateTime.Now,
            Source = (int)source
        };


        return Add(userRole);
    }

    public bool HasUserRole(int userId, EEntityType entityType, int entityId)
    {
        return Exist("where UserId=@userId and EntityType=@entityType and EntityId=@entityId", new { userId, entityType = (int)entityType, entityId });
    }

    public int StudentCount(EEntityType entityType, int entityId)
    {
        // Counts role rows whose role is a student role, so a user who holds two student roles on
        // the entity is counted twice.
        var sqlCommand = $@"select count(UR.UserRoleId)
             from [Membership].[UserRole]  UR
             inner join [Membership].[Role] R on R.RoleId=UR.RoleId and R.IsStudent=1
             where UR.EntityType={(int)entityType} and UR.EntityId={entityId}";

        return GetConnection.Query<int>(sqlCommand, null, commandType: CommandType.Text).FirstOrDefault();
    }

    public int UserCount(EEntityType entityType, int entityId)
    {
        // Counts every role row on the entity; rows whose RoleId matches no role are dropped by
        // the join.
        var sqlCommand = $@"select count(UR.UserRoleId)
             from [Membership].[UserRole]  UR
             inner join [Membership].[Role] R on R.RoleId=UR.RoleId 
             where UR.EntityType={(int)entityType} and UR.EntityId={entityId}";

        return GetConnection.Query<int>(sqlCommand, null, commandType: CommandType.Text).FirstOrDefault();
    }

    public List<UserRoleDto> GetUserListByEntityTypeAndEntityId(EEntityType entityType, int entityId)
    {
        var sqlCommand = $@"select u.UserId,U.Username
             from [Membership].[UserRole]  UR
             inner join [Membership].[User] u on u.UserId=UR.UserId 
             where UR.EntityType={(int)entityType} and UR.EntityId={entityId}";

        return GetConnection.Query<UserRoleDto>(sqlCommand, null, commandType: CommandType.Text).ToList();
    }

    public List<Model.Membership.UserRole> GetStudentUserRoles(int userId, EEntityType entityType, string presentedLessonIds)
    {
        // Parses the comma-separated list: for example, " 12, 7,,30" gives [12, 7, 30]. Null or
        // empty input gives an empty list, and a non-numeric entry makes int.Parse throw before
        // any query runs.
        var lessonIds = (presentedLessonIds ?? string.Empty)
            .Split(',', StringSplitOptions.RemoveEmptyEntries)
            .Select(id => int.Parse(id.Trim()))
            .ToList();

        // Dapper expands "in @lessonIds" into one parameter per id, and an empty list matches no
        // rows.
        var sqlCommand = $@"select UR.*
             from [Membership].[UserRole]  UR
             inner join [Membership].[Role] R on R.RoleId=UR.RoleId and R.IsStudent=1
             where UR.EntityType={(int)entityType} and UR.EntityId in @lessonIds  and UR.UserId={userId}";

        return GetConnection.Query<Model.Membership.UserRole>(sqlCommand, new { lessonIds }, commandType: CommandType.Text).ToList();
    }
}
#endregion
