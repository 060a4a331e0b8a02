/*
 * Exposes department list, add, update and delete endpoints under /api/Department. Each action
 * first checks a permission for the caller's own branch through HasAccess and returns
 * AccessDenyResult when it fails. Otherwise it builds a new request from BaseRequest, passes it to
 * IDepartmentService and wraps the reply with BaseResult.
 */
using Api.Helper;
using Framework.Enums;
using Microsoft.AspNetCore.Mvc;
using Service.Department.Department;
using Service.Department.Department.Request;

namespace Api.Areas.Department;

[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class DepartmentController : BaseApi
{
    private readonly IDepartmentService _departmentService;

    public DepartmentController(IDepartmentService departmentService)
    {
        _departmentService = departmentService;
    }

    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    [HttpGet("GetDepartmentList")]
    public IActionResult GetDepartmentList(string departmentCode)
    {
        // Permission is judged on the caller's branch with the GetProductNestedCategoryList
        // operation. departmentCode goes to the service as given, so a null or empty value reaches
        // it unchanged.
        if (HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.GetProductNestedCategoryList) == false)
            return AccessDenyResult();

        var getDepartmentListResponse = _departmentService.GetDepartmentList(BaseRequest, departmentCode);


        return BaseResult(getDepartmentListResponse);
    }

    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    [HttpPost("AddDepartment")]
    public IActionResult AddDepartment([FromBody] AddDepartmentRequest request)
    {
        if (HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.AddCategory) == false)
            return AccessDenyResult();

        // A new request is built on BaseRequest, and only Title and Code are copied from the body.
        // Any other body fields are dropped, and the caller context comes from the server side.
        var createProductCategoryResponse = _departmentService.AddDepartment(new AddDepartmentRequest(BaseRequest)
        {
            Title = request.Title,
            Code = request.Code
        });

        return BaseResult(createProductCategoryResponse);
    }

    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    [HttpPost("UpdateDepartment")]
    public IActionResult UpdateDepartment([FromBody] UpdateDepartmentRequest request)
    {
        if (HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.UpdateProductCategory) == false)
            return AccessDenyResult();

        // Only DepartmentId and Title are carried over, so Code is not part of an update here.
        var updateProductCategoryResponse = _departmentService.UpdateDepartment(new UpdateDepartmentRequest(BaseRequest)
        {
            DepartmentId = request.DepartmentId
            ,Title = request.Title
        });

        return BaseResult(updateProductCategoryResponse);
    }
    
    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    [HttpPost("DeleteDepartment")]
    public IActionResult DeleteDepartment([FromBody] DeleteDepartmentRequest request)
    {
        // Deletion is gated by the same UpdateProductCategory operation as UpdateDepartment.
        if (HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.UpdateProductCategory) == false)
            return AccessDenyResult();

        var deleteDepartmentResponse = _departmentService.DeleteDepartment(new DeleteDepartmentRequest(BaseRequest) { DepartmentId = request.DepartmentId });

        return BaseResult(deleteDepartmentResponse);
    }
}
