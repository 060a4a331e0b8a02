using Data.Membership.UserRole.Dtos;
using Framework.Base;
using Service.Membership.UserRole.Request;

namespace Service.Membership.UserRole;

public interface IUserRoleService
{
    /// <summary>
    /// The signed-in user's roles of the branch, one row per entity held on and operation of the role.
    /// </summary>
    ListResponse<UserRoleDto> GetAllUserRoleList(GetUserRoleListRequest request);

    /// <summary>
    /// The user roles held on the entity.
    /// </summary>
    ListResponse<UserRoleDto> GetUserRoleList(GetUserRoleListRequest request);

    /// <summary>
    /// Gives a user of the branch a role of the branch on the entity: RecordNotFound for an unknown user, role or
    /// presented lesson, DuplicatedRecord when he holds a role on it already.
    /// </summary>
    BaseResponse AddUserRole(SetUserRoleRequest request);

    /// <summary>
    /// Changes the role the user holds on the entity (RecordNotFound when he holds none, or the role is unknown).
    /// </summary>
    BaseResponse UpdateUserRole(SetUserRoleRequest request);

    /// <summary>
    /// Takes the user's roles on the entity away (RecordNotFound when he holds none).
    /// </summary>
    BaseResponse DeleteUserRole(DeleteUserRoleRequest request);

    /// <summary>
    /// AddUserRole on the lesson with the code for the user with the user name.
    /// </summary>
    BaseResponse IntegrationAddUserToPresentedLesson(IntegrationAddUserToPresentedLessonRequest request);

    /// <summary>
    /// DeleteUserRole on the lesson with the code for the user with the user name.
    /// </summary>
    BaseResponse RemoveUserFromPresentedLesson(RemoveUserFromPresentedLessonRequest request);

    /// <summary>
    /// The user roles on the lesson with the code, only the user's when a user name is given (RecordNotFound for an
    /// unknown code or user name).
    /// </summary>
    ListResponse<UserRoleDto> JamGetUserRoleList(JamGetUserRoleListRequest request);
}
