/*
 * Serves project reads: a single project for a presented lesson, plus three branch-level listings
 * and widgets. Each action runs one HasAccess check and returns AccessDenyResult if it fails.
 * Otherwise it builds a service request from BaseRequest and hands the service's response to
 * BaseResult. GetProject also validates its ids first and supplies the CDN base address from
 * cached definitions.
 */
using Framework.Enums;
using Framework.Helper;
using Microsoft.AspNetCore.Mvc;
using Service.Project.Project;
using Service.Project.Project.Request;

namespace Api.Areas.Project
{
    [Route("/api/[controller]")]
    [ApiExplorerSettings(GroupName = "UI")]
    public class ProjectController : BaseApi
    {
        private readonly IProjectService _projectService;
        public ProjectController(IProjectService projectService )
        {
            _projectService = projectService;
        }

        [HttpGet("GetProject")]
        public IActionResult GetProject([FromQuery] int projectId,int presentedLessonId)
        {
            //نمی شود با آن اعتبارسنجی کنیم ما در بک اینگ می توانیم از پاسخ به دست آمده برو اعتبارسنجی انجام دهیم
            if (projectId == 0 || presentedLessonId == 0)
            {
                // Runs before the access check, so a zero or absent id (query ints bind to 0 when
                // missing) yields NoParameter rather than an access denial.
                return BaseResult(new { MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.NoParameter) });
            }
            

            //پایدار می باشد چون داخل همان سرویس استفاده می شود
            if (!HasAccess(presentedLessonId, EEntityType.PresentedLesson,
                    EOperation.ViewProjectPresentedLesson))
            {
                return AccessDenyResult();
            }
            
            // CdnUrl is read from cached definitions and passed in with the ids; the
            // presentedLessonId that was just checked is the one sent to the service.
            var response = _projectService.GetProject(new GetProjectRequest(BaseRequest)
            {
                PresentedLessonId = presentedLessonId,
                ProjectId = projectId,
                CdnUrl = GetCacheDefinition(DefinitionConstant.CdnUrl)
            });

            return BaseResult(response);
        }


        [HttpPost("FetchCurrentProjectList")]
        public IActionResult FetchCurrentProjectList([FromBody] CollectionHelper request )
        {
            // Current and past lists differ only in the operation checked and the service method
            // called; the CollectionHelper from the body goes through unchanged.
            if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.ViewCurrentProjectListWidget))
            {
                return AccessDenyResult();
            }

            var response = _projectService.GetCurrentProjectList(new GetProjectWidgetRequest(BaseRequest)
            {
                CollectionHelper = request
            });
            return BaseResult(response);
        }

        [HttpPost("FetchPastProjectList")]
        public IActionResult FetchPastProjectList([FromBody] CollectionHelper request )
        {
            if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.ViewPastProjectListWidget))
            {
                return AccessDenyResult();
            }

            var response = _projectService.GetPastProjectList(new GetProjectWidgetRequest(BaseRequest)
            {
                CollectionHelper = request
            });
            return BaseResult(response);
        }

        [HttpGet("GetProjectWidget")]
        public IActionResult GetProjectWidget()
        {
            if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.ViewProjectWidget))
            {
                return AccessDenyResult();
            }

            // Takes no input of its own, so BaseRequest is passed directly instead of a wrapping
            // request type.
            var response = _projectService.GetProjectWidget(BaseRequest);
            return BaseResult(response);
        }
    }
}
