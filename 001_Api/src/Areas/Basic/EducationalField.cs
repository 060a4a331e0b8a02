/*
 * Provides list, create, update and delete endpoints for educational fields through the injected
 * service. Every action copies BaseRequest and the posted values it needs into a new request and
 * returns the service reply via BaseResult. Only the list action is Anonymous.
 */
using Api.Areas.Api.Model;
using Framework.Helper;
using Framework.Traits;
using Microsoft.AspNetCore.Mvc;
using Service.Basic.EducationalField;
using Service.Basic.EducationalField.Request;

namespace Api.Areas.Basic
{
    [Route("/api/[controller]"), ApiExplorerSettings(GroupName = "UI")]
    public class EducationalField : BaseApi
    {
        private readonly IEducationalFieldService _educationalFieldService;

        public EducationalField(IEducationalFieldService educationalFieldService)
        {
            _educationalFieldService = educationalFieldService;
        }

        [HttpPost("FetchEducationalFieldList"), Anonymous]
        public IActionResult FetchEducationalFieldList([FromBody] CollectionHelper request)
        {
            // The body-bound collection helper is sent to the service as it is, paired with
            // BaseRequest.
            return BaseResult(_educationalFieldService.GetEducationalFieldList(new GetEducationalFieldListRequest(BaseRequest, request)));

        }


        [HttpPost("CreateEducationalField")]
        public IActionResult CreateEducationalField(CreateEducationalFieldRequest request)
        {
            // Title and Code are the only posted values copied into the create request.
            return BaseResult(_educationalFieldService.CreateEducationalField(new CreateEducationalFieldRequest(BaseRequest, request.Title, request.Code)));
        }

        [HttpPost("UpdateEducationalField")]
        public IActionResult UpdateEducationalField(UpdateEducationalFieldRequest request)
        {
            // EducationalFieldId identifies the row, and Title and Code are its replacement
            // values. Anything else that was posted is ignored.
            return BaseResult(_educationalFieldService.UpdateEducationalField(new UpdateEducationalFieldRequest(BaseRequest, request.EducationalFieldId,
                request.Title, request.Code)));
        }

        [HttpPost("DeleteEducationalField")]
        public IActionResult DeleteEducationalField(DeleteEducationalFieldRequest request)
        {
            // Delete needs only the id, which is copied into a fresh request with BaseRequest.
            return BaseResult(_educationalFieldService.DeleteEducationalField(new DeleteEducationalFieldRequest(BaseRequest, request.EducationalFieldId)));
        }
    }
}
