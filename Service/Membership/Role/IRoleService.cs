using Data.Membership.Role.Dtos;
using Framework.Base;
using Service.Membership.Role.Request;

namespace Service.Membership.Role;

public interface IRoleService
{
    /// <summary>The branch's roles by id.</summary>
    ListResponse<Model.Membership.Role> GetRoleList(BaseRequest baseRequest);

    /// <summary>
    /// The operations of the roles the signed-in user holds in the branch (role and operation pairs), modules the
    /// branch disabled left out.
    /// </summary>
    ListResponse<RoleOperationsDto> GetRoleOperationList(GetRoleOperationListRequest request);
}
