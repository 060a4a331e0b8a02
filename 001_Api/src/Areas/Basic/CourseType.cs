/*
 * Routes course type list, create, update and delete calls to the course type service. Each call
 * wraps its input and BaseRequest in a new request object, and BaseResult shapes the service
 * reply. Only the list endpoint is marked Anonymous.
 */
using Api.Areas.Api.Model;
using Framework.Helper;
using Framework.Traits;
using Microsoft.AspNetCore.Mvc;
using Service.Basic.CourseType;
using Service.Basic.CourseType.Request;

namespace Api.Areas.Basic
{
    [Route("/api/[controller]"), ApiExplorerSettings(GroupName = "UI")]
    public class CourseType : BaseApi
    {
        private readonly ICourseTypeService _courseTypeService;

        public CourseType(ICourseTypeService CourseTypeService)
        {
            _courseTypeService = CourseTypeService;
        }

        [HttpPost("FetchCourseTypeList"), Anonymous]
        public IActionResult FetchCourseTypeList([FromBody] CollectionHelper request)
        {
            // The body-bound collection helper is forwarded unchanged alongside BaseRequest.
            return BaseResult(_courseTypeService.GetCourseTypeList(new GetCourseTypeListRequest(BaseRequest, request)));

        }


        [HttpPost("CreateCourseType")]
        public IActionResult CreateCourseType(CreateCourseTypeRequest request)
        {
            // Rebuilding the request attaches BaseRequest and keeps only Title and Code from what
            // was posted.
            return BaseResult(_courseTypeService.CreateCourseType(new CreateCourseTypeRequest(BaseRequest, request.Title, request.Code)));
        }

        [HttpPost("UpdateCourseType")]
        public IActionResult UpdateCourseType(UpdateCourseTypeRequest request)
        {
            // The update keys on CourseTypeId and carries the new Title and Code.
            return BaseResult(_courseTypeService.UpdateCourseType(new UpdateCourseTypeRequest(BaseRequest, request.CourseTypeId, request.Title, request.Code)));
        }

        [HttpPost("DeleteCourseType")]
        public IActionResult DeleteCourseType(DeleteCourseTypeRequest request)
        {
            return BaseResult(_courseTypeService.DeleteCourseType(new DeleteCourseTypeRequest(BaseRequest, request.CourseTypeId)));
        }
    }
}
