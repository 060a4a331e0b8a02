/*
 * Provides list, create, update and delete endpoints for course request reasons over one injected
 * service. Each action builds a fresh service request that carries BaseRequest plus the fields it
 * needs from the posted object, then wraps the service reply with BaseResult. The list action is
 * Anonymous; the three write actions carry no such attribute.
 */
using Framework.Helper;
using Framework.Traits;
using Microsoft.AspNetCore.Mvc;
using Service.Basic.CourseRequestReason;
using Service.Basic.CourseRequestReason.Request;
using Api.Areas.Api.Model;

namespace Api.Areas.Basic
{
    [Route("/api/[controller]"), ApiExplorerSettings(GroupName = "UI")]
    public class CourseRequestReason : BaseApi
    {
        private readonly ICourseRequestReasonService _courseRequestReasonService;

        public CourseRequestReason(ICourseRequestReasonService courseRequestReasonService)
        {
            _courseRequestReasonService = courseRequestReasonService;
        }

        [HttpPost("FetchCourseRequestReasonList"), Anonymous]
        public IActionResult FetchCourseRequestReasonList([FromBody] CollectionHelper request)
        {
            // The posted collection helper goes straight to the service, paired with the current
            // BaseRequest.
            return BaseResult(_courseRequestReasonService.GetCourseRequestReasonList(new GetCourseRequestReasonListRequest(BaseRequest,request)));

        }


        [HttpPost("CreateCourseRequestReason")]
        public IActionResult CreateCourseRequestReason(CreateCourseRequestReasonRequest request)
        {
            return BaseResult(_courseRequestReasonService.CreateCourseRequestReason(new CreateCourseRequestReasonRequest(BaseRequest,request.Title,request.Code)));
        }

        [HttpPost("UpdateCourseRequestReason")]
        public IActionResult UpdateCourseRequestReason(UpdateCourseRequestReasonRequest request)
        {
            // The update takes the record id first and then Title and Code. Any other field on the
            // bound object is dropped when the request is rebuilt.
            return BaseResult(_courseRequestReasonService.UpdateCourseRequestReason(new UpdateCourseRequestReasonRequest(BaseRequest,request.CourseRequestReasonId,
                request.Title,request.Code)));
        }

        [HttpPost("DeleteCourseRequestReason")]
        public IActionResult DeleteCourseRequestReason(DeleteCourseRequestReasonRequest request)
        {
            // Only the id is copied into the delete request.
            return BaseResult(_courseRequestReasonService.DeleteCourseRequestReason(new DeleteCourseRequestReasonRequest(BaseRequest, request.CourseRequestReasonId)));
        }
    }
}
