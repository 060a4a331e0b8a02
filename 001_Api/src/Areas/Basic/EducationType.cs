/*
 * Handles list, create, update and delete for education types, forwarding each call to the
 * education type service. Each action wraps BaseRequest with the needed posted fields in a new
 * request object, and BaseResult returns the service reply. The list action alone is Anonymous.
 */
using Api.Areas.Api.Model;
using Framework.Helper;
using Framework.Traits;
using Microsoft.AspNetCore.Mvc;
using Service.Basic.EducationType;
using Service.Basic.EducationType.Request;

namespace Api.Areas.Basic
{
    [Route("/api/[controller]"), ApiExplorerSettings(GroupName = "UI")]
    public class EducationType : BaseApi
    {
        private readonly IEducationTypeService _educationTypeService;

        public EducationType(IEducationTypeService educationTypeService)
        {
            _educationTypeService = educationTypeService;
        }

        [HttpPost("FetchEducationTypeList"), Anonymous]
        public IActionResult FetchEducationTypeList([FromBody] CollectionHelper request)
        {
            // The collection helper from the body is passed through unchanged with BaseRequest.
            return BaseResult(_educationTypeService.GetEducationTypeList(new GetEducationTypeListRequest(BaseRequest, request)));

        }


        [HttpPost("CreateEducationType")]
        public IActionResult CreateEducationType(CreateEducationTypeRequest request)
        {
            // Only Title and Code from the posted object are carried into the new request.
            return BaseResult(_educationTypeService.CreateEducationType(new CreateEducationTypeRequest(BaseRequest, request.Title, request.Code)));
        }

        [HttpPost("UpdateEducationType")]
        public IActionResult UpdateEducationType(UpdateEducationTypeRequest request)
        {
            // EducationTypeId selects the record to change, and Title and Code supply its new
            // values.
            return BaseResult(_educationTypeService.UpdateEducationType(new UpdateEducationTypeRequest(BaseRequest, request.EducationTypeId, request.Title, request.Code)));
        }

        [HttpPost("DeleteEducationType")]
        public IActionResult DeleteEducationType(DeleteEducationTypeRequest request)
        {
            return BaseResult(_educationTypeService.DeleteEducationType(new DeleteEducationTypeRequest(BaseRequest, request.EducationTypeId)));
        }
    }
}
