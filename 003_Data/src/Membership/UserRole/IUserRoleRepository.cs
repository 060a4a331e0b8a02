/*
 * User role repository contract for a user's roles on an entity identified by an EEntityType and
 * an entity id. It adds lookups, an insert that carries an ESource, presence checks, student and
 * user counts, and user listings.
 */
using Data.Membership.UserRole.Dtos;
using Data.Repository;
using Framework.Enums;

namespace Data.Membership.UserRole;

public interface IUserRoleRepository : IGenericRepository<Model.Membership.UserRole, int>
{
    Model.Membership.UserRole GetUserRole(int userId,EEntityType entityType, int entityId);
    List<Model.Membership.UserRole> GetUserRoleListByEntityTypeAndEntityId(EEntityType entityType, int entityId);

    int? AddUserRole(int userId, int roleId, EEntityType entityType, int entityId,
        ESource source);

    bool HasUserRole(int userId, EEntityType entityType,int entityId);
    int StudentCount(EEntityType entityType, int entityId);
    int UserCount(EEntityType entityType, int entityId);
    List<UserRoleDto> GetUserListByEntityTypeAndEntityId(EEntityType entityType, int entityId);
    /// <summary>
    /// presentedLessonIds is passed as one string, not as a list.
    /// </summary>
    List<Model.Membership.UserRole> GetStudentUserRoles(int userId, Framework.Enums.EEntityType entityType, string presentedLessonIds);
}
