/*
 * Role repository contract adding a user's role operations in a branch, that user's system role,
 * and every role operation in a branch.
 */
using Data.Membership.Role.Dtos;
using Data.Repository;
using Model.Membership;

namespace Data.Membership.Role;

public interface IRoleRepository : IGenericRepository<Model.Membership.Role, int>
{
    IEnumerable<RoleOperationsDto> GetRoleOperations(int branchId, int userId);
    UserRoleDto GetSystemRoleOfUser(int userId, int branchId);
    List<RoleOperationsDto> GetAllBranchRoleOperationList(int branchId);
}
