/*
 * Manages user questions for the caller's branch: list, create, update and delete. Every action
 * checks access at branch level with its own operation. The three write actions then validate the
 * body and return a NoData message instead of calling the service when a required field is
 * missing. They share CreateUserQuestionDto as input and CreateUserQuestionRequest as the service
 * request, filling only the fields each operation needs.
 */
using Framework.Enums;
using Microsoft.AspNetCore.Mvc;
using Service.QA.UserQuestion;
using Service.QA.UserQuestion.Request;

namespace Api.Areas.QA
{
    [Route("/api/[controller]")]
    [ApiExplorerSettings(GroupName = "UI")]
    public class UserQuestionController : BaseApi
    {
        private readonly IUserQuestionService _userQuestionService;

        public UserQuestionController(IUserQuestionService userQuestionService)
        {
            _userQuestionService = userQuestionService;
        }

        [HttpGet("GetUserQuestionList")]
        public IActionResult GetUserQuestionList()
        {
            if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.ManageUserQuestion))
            {
                return AccessDenyResult();
            }

            var response = _userQuestionService.GetUserQuestionList(
                new GetUserQuestionListRequest(BaseRequest));
            return BaseResult(response);
        }

        [HttpPost("Create")]
        public IActionResult Create([FromBody] CreateUserQuestionDto request)
        {
            // Access is checked before the body is validated, so a caller without AddUserQuestion
            // is denied even when the text is empty.
            if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.AddUserQuestion))
            {
                return AccessDenyResult();
            }

            if(string.IsNullOrEmpty(request.QuestionText))
            {
                return BaseResult(new { MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.NoData) });
            }

            var response = _userQuestionService.CreateUserQuestion(new CreateUserQuestionRequest(BaseRequest)
            {
                QuestionText = request.QuestionText
            });

            return BaseResult(response);
        }

        [HttpPost("Update")]
        public IActionResult Update([FromBody] CreateUserQuestionDto request)
        {
            if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.EditUserQuestion))
            {
                return AccessDenyResult();
            }

            // An empty string counts as missing just like null, so an update cannot blank out a
            // question's text.
            if (string.IsNullOrEmpty(request.QuestionText) || request.UserQuestionId is null)
            {
                return BaseResult(new { MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.NoData) });
            }

            var response = _userQuestionService.UpdateUserQuestion(new CreateUserQuestionRequest(BaseRequest)
            {
                QuestionText = request.QuestionText,
                UserQuestionId = request.UserQuestionId
            });

            return BaseResult(response);
        }

        [HttpPost("Delete")]
        public IActionResult Delete([FromBody] CreateUserQuestionDto request)
        {
            if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.DeleteUserQuestion))
            {
                return AccessDenyResult();
            }

            // Delete needs only the id; QuestionText may be absent from the body and is not copied
            // into the request.
            if (request.UserQuestionId is null)
            {
                return BaseResult(new { MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.NoData) });
            }

            // Reuses the create request type with only UserQuestionId set, so the service receives
            // QuestionText at its default.
            var response = _userQuestionService.DeleteUserQuestion(new CreateUserQuestionRequest(BaseRequest)
            {
                UserQuestionId = request.UserQuestionId
            });

            return BaseResult(response);
        }
    }
}
