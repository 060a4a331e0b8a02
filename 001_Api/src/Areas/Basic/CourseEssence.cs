/*
 * Exposes POST endpoints that list, create, update and delete course essence records, and each one
 * delegates to the injected service. Every action copies its bound input, together with
 * BaseRequest, into a new service request and returns the service reply through BaseResult. Only
 * the list action is marked Anonymous.
 */
using Framework.Helper;
using Framework.Traits;
using Microsoft.AspNetCore.Mvc;
using Service.Basic.CourseEssence;
using Service.Basic.CourseEssence.Request;
using System.ServiceModel;
using Api.Areas.Api.Model;

namespace Api.Areas.Basic
{
    [Route("/api/[controller]"), ApiExplorerSettings(GroupName = "UI")]
    public class CourseEssence : BaseApi
    {
        private readonly ICourseEssenceService _courseEssenceService;

        public CourseEssence(ICourseEssenceService courseEssenceService)
        {
            _courseEssenceService = courseEssenceService;
        }

        /// <summary>
        /// The collection helper is bound from the JSON body and passed to the service as it is,
        /// next to BaseRequest.
        /// </summary>
        [HttpPost("FetchCourseEssenceList"), Anonymous]
        public IActionResult FetchCourseEssenceList([FromBody] CollectionHelper request)
        {
            return BaseResult(_courseEssenceService.GetCourseEssenceList(new GetCourseEssenceListRequest(BaseRequest,request)));

        }


        [HttpPost("CreateCourseEssence")]
        public IActionResult CreateCourseEssence(CreateCourseEssenceRequest request)
        {
            // The request is rebuilt through its BaseRequest constructor, so Title and Code are
            // the only bound values that reach the service.
            return BaseResult(_courseEssenceService.CreateCourseEssence(new CreateCourseEssenceRequest(BaseRequest, request.Title, request.Code)));
        }

        [HttpPost("UpdateCourseEssence")]
        public IActionResult UpdateCourseEssence(UpdateCourseEssenceRequest request)
        {
            return BaseResult(_courseEssenceService.UpdateCourseEssence(new UpdateCourseEssenceRequest(BaseRequest, request.CourseEssenceId, request.Title, request.Code)));
        }

        [HttpPost("DeleteCourseEssence")]
        public IActionResult DeleteCourseEssence(DeleteCourseEssenceRequest request)
        {
            return BaseResult(_courseEssenceService.DeleteCourseEssence(new DeleteCourseEssenceRequest(BaseRequest, request.CourseEssenceId)));
        }
    }
}
