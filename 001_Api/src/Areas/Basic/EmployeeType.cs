/*
 * Maps list, create, update and delete calls for employee types onto the employee type service.
 * Each action rebuilds its request from BaseRequest and selected posted fields, then passes the
 * result through BaseResult. The list endpoint is the only one marked Anonymous.
 */
using Api.Areas.Api.Model;
using Framework.Helper;
using Framework.Traits;
using Microsoft.AspNetCore.Mvc;
using Service.Basic.EmployeeType;
using Service.Basic.EmployeeType.Request;

namespace Api.Areas.Basic
{
    [Route("/api/[controller]"), ApiExplorerSettings(GroupName = "UI")]
    public class EmployeeType : BaseApi
    {
        private readonly IEmployeeTypeService _employeeTypeService;

        public EmployeeType(IEmployeeTypeService employeeTypeService)
        {
            _employeeTypeService = employeeTypeService;
        }

        [HttpPost("FetchEmployeeTypeList"), Anonymous]
        public IActionResult FetchEmployeeTypeList([FromBody] CollectionHelper request)
        {
            // The collection helper from the JSON body travels unchanged alongside BaseRequest.
            return BaseResult(_employeeTypeService.GetEmployeeTypeList(new GetEmployeeTypeListRequest(BaseRequest, request)));

        }


        [HttpPost("CreateEmployeeType")]
        public IActionResult CreateEmployeeType(CreateEmployeeTypeRequest request)
        {
            // A new request is built here, so only Title and Code come from the client.
            return BaseResult(_employeeTypeService.CreateEmployeeType(new CreateEmployeeTypeRequest(BaseRequest, request.Title, request.Code)));
        }

        [HttpPost("UpdateEmployeeType")]
        public IActionResult UpdateEmployeeType(UpdateEmployeeTypeRequest request)
        {
            // EmployeeTypeId selects the record, and Title and Code become its new values.
            return BaseResult(_employeeTypeService.UpdateEmployeeType(new UpdateEmployeeTypeRequest(BaseRequest, request.EmployeeTypeId, request.Title, request.Code)));
        }

        [HttpPost("DeleteEmployeeType")]
        public IActionResult DeleteEmployeeType(DeleteEmployeeTypeRequest request)
        {
            return BaseResult(_employeeTypeService.DeleteEmployeeType(new DeleteEmployeeTypeRequest(BaseRequest, request.EmployeeTypeId)));
        }
    }
}
