/*
 * Accepts a project answer as JSON and forwards it to the project answer service once the caller
 * passes an edit check on the presented lesson named in that body. The service result is returned
 * through BaseResult.
 */
using Framework.Enums;
using Microsoft.AspNetCore.Mvc;
using Service.Project.ProjectAnswer;
using Service.Project.ProjectAnswer.Dto;
using Service.Project.ProjectAnswer.Request;

namespace Api.Areas.Project
{
    [Route("/api/[controller]")]
    [ApiExplorerSettings(GroupName = "UI")]
    public class ProjectAnswerController : BaseApi
    {
        private readonly IProjectAnswerService _projectAnswerService;
        public ProjectAnswerController(IProjectAnswerService projectAnswerService)
        {
            _projectAnswerService = projectAnswerService;
        }

        
        [HttpPost("Create")]
        public IActionResult Create([FromBody] ProjectAnswerDto request)
        {
            // The lesson id checked here is the same one later copied into the request, so the
            // service works on the lesson the caller was cleared for.
            if (!HasAccess(request.PresentedLessonId, EEntityType.PresentedLesson,
                    EOperation.EditProjectPresentedLesson))
            {
                return AccessDenyResult();
            }

            var response =
                _projectAnswerService.CreateProjectAnswer(new CreateProjectAnswerRequest(BaseRequest)
                {
                    ProjectId = request.ProjectId,
                    SentAnswer = request.SentAnswer,
                    PresentedLessonId = request.PresentedLessonId,
                    AttachmentIds = request.AttachmentIds
                });
            
            return BaseResult(response);
        }

    }
}
