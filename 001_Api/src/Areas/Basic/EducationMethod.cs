/*
 * Serves list, create, update and delete endpoints for education methods by handing each call to
 * the education method service. Every action constructs a new request that carries BaseRequest and
 * the relevant posted fields, and it passes the reply through BaseResult. Only listing is
 * Anonymous.
 */
using Api.Areas.Api.Model;
using Framework.Helper;
using Framework.Traits;
using Microsoft.AspNetCore.Mvc;
using Service.Basic.EducationMethod;
using Service.Basic.EducationMethod.Request;

namespace Api.Areas.Basic
{
    [Route("/api/[controller]"), ApiExplorerSettings(GroupName = "UI")]
    public class EducationMethod : BaseApi
    {
        private readonly IEducationMethodService _educationMethodService;

        public EducationMethod(IEducationMethodService educationMethodService)
        {
            _educationMethodService = educationMethodService;
        }

        [HttpPost("FetchEducationMethodList"), Anonymous]
        public IActionResult FetchEducationMethodList([FromBody] CollectionHelper request)
        {
            // The JSON-body collection helper reaches the service unchanged, next to BaseRequest.
            return BaseResult(_educationMethodService.GetEducationMethodList(new GetEducationMethodListRequest(BaseRequest, request)));

        }


        [HttpPost("CreateEducationMethod")]
        public IActionResult CreateEducationMethod(CreateEducationMethodRequest request)
        {
            // The service receives a copy made from BaseRequest, Title and Code only, not the
            // bound object itself.
            return BaseResult(_educationMethodService.CreateEducationMethod(new CreateEducationMethodRequest(BaseRequest, request.Title, request.Code)));
        }

        [HttpPost("UpdateEducationMethod")]
        public IActionResult UpdateEducationMethod(UpdateEducationMethodRequest request)
        {
            // The update is identified by EducationMethodId and sends the new Title and Code.
            return BaseResult(_educationMethodService.UpdateEducationMethod(new UpdateEducationMethodRequest(BaseRequest, request.EducationMethodId, request.Title, request.Code)));
        }

        [HttpPost("DeleteEducationMethod")]
        public IActionResult DeleteEducationMethod(DeleteEducationMethodRequest request)
        {
            return BaseResult(_educationMethodService.DeleteEducationMethod(new DeleteEducationMethodRequest(BaseRequest, request.EducationMethodId)));
        }
    }
}
