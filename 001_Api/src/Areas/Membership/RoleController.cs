/*
 * Provides two role endpoints. One returns the role list for the request context. The other
 * returns the role-operation list, but only when the request has a current user; otherwise it
 * answers with the access-deny result.
 */
using Api.Attribute;
using Framework.Base;
using Microsoft.AspNetCore.Mvc;
using Service.Membership.Role;
using Service.Membership.Role.Request;
namespace Api.Areas.Membership;
[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class RoleController : BaseApi
{
    private readonly IRoleService _roleService;
    public RoleController(IRoleService roleService)
    {
        _roleService = roleService;
    }
    [HttpGet("GetRoleList")]
    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    public IActionResult GetRoleList()
    {
        return BaseResult(_roleService.GetRoleList(BaseRequest));
    }
    [HttpGet("GetRoleOperationList")]
    public IActionResult GetRoleOperationList()
    {
        if (BaseRequest.CurrentUser != null)
        {
            // The request is built from BaseRequest alone, so the user whose operations are listed
            // comes from the context, not from a parameter.
            GetRoleOperationListRequest request = new GetRoleOperationListRequest(BaseRequest);
            return BaseResult(_roleService.GetRoleOperationList(request));
        }
        return AccessDenyResult();
    }
}
