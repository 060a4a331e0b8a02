/*
 * Returns the user-role list from the user-role service's GetAllUserRoleList, but only when the
 * request has a current user; otherwise it answers with the access-deny result.
 */
using Api.Attribute;
using Microsoft.AspNetCore.Mvc;
using Service.Membership.UserRole;
using Service.Membership.UserRole.Request;
namespace Api.Areas.Membership;
[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class UserRoleController : BaseApi
{
    private readonly IUserRoleService _userRoleService;
    public UserRoleController(IUserRoleService userRoleService)
    {
        _userRoleService = userRoleService;
    }
    [HttpGet("GetUserRoleList")]
    public IActionResult GetUserRoleList()
    {
        // The service request is built only from the BaseRequest context.
        if (BaseRequest.CurrentUser != null)
            return BaseResult(_userRoleService.GetAllUserRoleList(new GetUserRoleListRequest(BaseRequest)));

        return AccessDenyResult();
    }
}
