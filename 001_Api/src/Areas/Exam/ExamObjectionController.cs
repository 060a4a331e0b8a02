/*
 * Lets a caller file an objection to an exam and read it back for a presented lesson. Both actions
 * reject missing ids with OperationUnsuccessful and check the CreateExamObjection or
 * GetExamObjection operation on the lesson through HasAccess. They then call IExamObjectionService
 * and wrap the result with BaseResult.
 */
using Api.Helper;
using Framework;
using Framework.Enums;
using Microsoft.AspNetCore.Mvc;
using Service.Exam.ExamObjection;
using Service.Exam.ExamObjection.Dto;
using Service.Exam.ExamObjection.Request;
using Service.Exam.ExamObjection.Response;
using Service.QA.UserQuestion.Request;

namespace Api.Areas.Exam;

[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class ExamObjectionController : BaseApi
{
    private readonly IExamObjectionService _examObjectionService;

    public ExamObjectionController(IExamObjectionService examObjectionService)
    {
        _examObjectionService = examObjectionService;
    }

    [HttpPost("Create")]
    public IActionResult Create([FromBody] ExamObjectionDto request)
    {
        // Only an exactly empty objection is rejected here; null text passes this test. The DTO is
        // then handed to the service whole.
        if (request.ExamId == null || request.PresentedLessonId == null ||  request.Objection == string.Empty)
            return BaseResult(new ResponseResult<BaseMessage>(GenerateMessageResponse(EBaseMessageStatusCode.OperationUnsuccessful)));
        
        // The ?? 0 only converts the nullable id for HasAccess, since null was rejected just
        // above.
        if (HasAccess(request.PresentedLessonId ?? 0, EEntityType.PresentedLesson, EOperation.CreateExamObjection) == false)
            return AccessDenyResult();
        
        var response = _examObjectionService.CreateExamObjection(new CreateExamObjectionRequest(BaseRequest)
        {
            ExamObjection = request
        });
        return BaseResult(response);
    }
    
    [HttpGet("GetExamObjection")]
    public IActionResult GetExamObjection([FromQuery] int? examId, int? presentedLessonId)
    {       
        if (examId == null || presentedLessonId == null)
            return BaseResult(new ResponseResult<BaseMessage>(GenerateMessageResponse(EBaseMessageStatusCode.OperationUnsuccessful)));
        
        if (HasAccess(presentedLessonId ?? 0, EEntityType.PresentedLesson, EOperation.GetExamObjection) == false)
            return AccessDenyResult();
        
        // Only ExamId is set on the request, and the lesson id serves solely for the permission
        // check.
        var response = _examObjectionService.GetExamObjection(new GetExamObjectionRequest(BaseRequest)
        {
            ExamId = examId
        });
        return BaseResult(response);
    }
}
