/*
 * Resolves a branch from a URL and returns the branch list. The anonymous lookup asks the branch
 * service for the id, stores it in a cookie, and returns the service response. The list endpoint
 * passes the request context straight to the service.
 */
using Api.Attribute;
using Framework.Base;
using Framework.Cookie;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Service.LMS.Branch;
using Service.LMS.Branch.Request;
using Service.LMS.Branch.Response;
namespace Api.Areas.LMS;
[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class BranchController : BaseApi
{
    private readonly IBranchService _branchService;
    public BranchController(IBranchService branchService)
    {
        _branchService = branchService;
    }
    [HttpGet("GetBranchId")]
    [Anonymous]
    public IActionResult GetBranchId([FromQuery] string url)
    {
        var response = _branchService.GetBranchId(url);
        // The resolved id is stored under the key BranchId. HttpOnly keeps it away from page
        // scripts, Strict same-site keeps it off cross-site requests, and its lifetime comes from
        // ECookieTime.BranchId.
        CookieManager.Write(new Framework.Cookie.Request.CookieWriteRequest
        {
            Key = "BranchId",
            Value = response.BranchId.ToString(),
            IsHttpOnly = true,
            SameSiteMode = SameSiteMode.Strict,
            ExpireTime = ECookieTime.BranchId,
        }); 

        return BaseResult(response);
    }
    [HttpGet("GetBranchList")]
    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    public IActionResult GetBranchList()
    {
        return BaseResult(_branchService.GetBranchList(BaseRequest));
    }
}
