/*
 * Reads the branch's roles, and the signed-in user's role operations, through the unit of work's
 * role repository. Each list is sorted and paired with a message built from the request.
 */
using Data.Membership.Role.Dtos;
using Data.UnitOfWork;
using Framework.Base;
using Service.Membership.Role.Request;

namespace Service.Membership.Role;

public class RoleService : BaseService, IRoleService
{
    public RoleService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public ListResponse<Model.Membership.Role> GetRoleList(BaseRequest baseRequest) => new()
    {
        MessageResponse = GenerateMessageResponse(baseRequest),
        Items = UnitOfWork.RoleRepository.GetList("where BranchId=@BranchId", new { baseRequest.BranchId })
            .OrderBy(a => a.RoleId).ToList()
    };

    /// <summary>
    /// Ordering by role, then operation, keeps each role's operations together.
    /// </summary>
    public ListResponse<RoleOperationsDto> GetRoleOperationList(GetRoleOperationListRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = UnitOfWork.RoleRepository.GetRoleOperations(request.BranchId, request.CurrentUser.UserId)
            .OrderBy(a => a.RoleId).ThenBy(a => a.OperationId).ToList()
    };
}
