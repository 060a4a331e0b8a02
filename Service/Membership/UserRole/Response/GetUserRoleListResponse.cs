using Data.Membership.UserRole.Dtos;
using Framework.Base;

namespace Service.Membership.UserRole.Response;

/// <summary>
/// User roles: the role (Title: its name), the entity it is held on, the user, and in the signed-in user's list
/// one row per operation of the role.
/// </summary>
public class GetUserRoleListResponse : BaseResponse
{
    public List<UserRoleDto> Items { get; set; } = new();
}
