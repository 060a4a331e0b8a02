/*
 * Serves the exam workflow over HTTP: a cached per-user widget, current and past exam lists, the
 * lifecycle of a lesson exam, and a separate self-exam flow. The lesson-exam lifecycle covers
 * information, questions, start, answer, reset, end, results and answers. Every action delegates
 * to IExamService and wraps the result with BaseResult, and permission checks come from HasAccess,
 * mostly against a presented lesson. Where the caller supplies a presentedLessonId, access is
 * checked on it before the service call. Where the exam's lesson is known only from a service
 * response, the check runs on the returned PresentedLessonId. Several calls also pass a
 * teacher-adding limit and supervisor accounts read from cached definitions.
 */
using System.Linq;
using Api.Helper;
using Framework;
using Framework.Cache;
using Framework.Enums;
using Microsoft.AspNetCore.Mvc;
using Service.Exam.Exam;
using Service.Exam.Exam.Dto;
using Service.Exam.Exam.Request;
using Service.Exam.Exam.Response;
using Service.QA.UserAssistance;
using Service.QA.UserQuestion.Request;
using Framework.Helper;

namespace Api.Areas.Exam;

[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class ExamController : BaseApi
{
    private readonly IExamService _examService;

    public ExamController(IExamService examService)
    {
        _examService = examService;
    }

    [HttpGet("GetExamWidget")]
    public IActionResult GetExamWidget()
    {
        if (HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.GetExamWidget) == false)
            return AccessDenyResult();

        // The key is per branch and per user, so each user gets their own cached widget. For
        // example, branch 3 and user 7 give "Api-BranchId:3-GetExamWidget:UserId:7-".
        var cacheKey = $"Api-BranchId:{BaseRequest.BranchId}-GetExamWidget:UserId:{BaseRequest.CurrentUser.UserId}-";
        var cacheValue = CacheManager.Read(cacheKey);
        // On a miss the service is called, and its response is returned either way. It is cached
        // for MediumCacheTime only when it has items, so an empty widget is rebuilt on every
        // request until items appear.
        if (cacheValue is null)
        {
            var getExamWidgetResponse = _examService.GetExamWidget(new GetExamWidgetRequest(BaseRequest));
            cacheValue = getExamWidgetResponse;
            if (getExamWidgetResponse.Items.Any())
                CacheManager.Write(cacheKey, cacheValue, ECacheTime.MediumCacheTime);
        }

        return BaseResult(cacheValue);
    }

    [HttpPost("FetchCurrentExamList")]
    public IActionResult FetchCurrentExamList([FromBody] CollectionHelper request)
    {
        if (HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.FetchCurrentExamList) == false)
            return AccessDenyResult();

        // The body's collection object is wrapped together with BaseRequest. Current and past
        // lists share FetchExamListServiceRequest and differ only in the service method and the
        // permission operation.
        return BaseResult(_examService.FetchCurrentExamList(new FetchExamListServiceRequest(BaseRequest, request)));
    }

    [HttpPost("FetchPastExamList")]
    public IActionResult FetchPastExamList([FromBody] CollectionHelper request)
    {
        if (HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.FetchPastExamList) == false)
            return AccessDenyResult();

        return BaseResult(_examService.FetchPastExamList(new FetchExamListServiceRequest(BaseRequest, request)));
    }

    [HttpGet("GetExamInformation")]
    public IActionResult GetExamInformation(int examId, int presentedLessonId)
    {
        // Non-positive ids get an OperationUnsuccessful message before any permission lookup or
        // service call. For example, examId 0 never reaches HasAccess.
        if (examId <= 0 || presentedLessonId <= 0)
            return BaseResult(new ResponseResult<BaseMessage>(GenerateMessageResponse(EBaseMessageStatusCode.OperationUnsuccessful)));

        // Access is judged on the lesson id the caller supplies, and the service then receives
        // that id as PresentedLessonId alongside the exam id.
        if (HasAccess(presentedLessonId, EEntityType.PresentedLesson, EOperation.GetExamInformation) == false)
            return AccessDenyResult();
        
        GetExamInformationResponse examInformationResponse = _examService.GetExamInformation(new GetExamInformationRequest(BaseRequest, examId) { PresentedLessonId = presentedLessonId });
        return BaseResult(examInformationResponse);
    }

    [HttpGet("GetExamQuestion")]
    public IActionResult GetExamQuestion(int examId, int presentedLessonId)
    {
        if (examId <= 0 || presentedLessonId <= 0)
            return BaseResult(new ResponseResult<BaseMessage>(GenerateMessageResponse(EBaseMessageStatusCode.OperationUnsuccessful)));

        if (HasAccess(presentedLessonId, EEntityType.PresentedLesson, EOperation.GetExamInformation) == false)
            return AccessDenyResult();

        GetExamQuestionResponse examInformationQuestionResponse = _examService.GetExamQuestion(new GetExamQuestionRequest(BaseRequest, examId));
        // The service reports the lesson the exam actually belongs to. If that differs from the
        // supplied presentedLessonId, access is checked again on the returned one, so access to
        // one lesson does not open an exam of another. Unsuccessful responses skip this check and
        // are returned as they are.
        if (examInformationQuestionResponse.MessageResponse.StatusCode == EBaseMessageStatusCode.OperationSuccessful && examInformationQuestionResponse.PresentedLessonId != presentedLessonId && HasAccess(examInformationQuestionResponse.PresentedLessonId, EEntityType.PresentedLesson, EOperation.GetExamInformation) == false)
            return AccessDenyResult();

        return BaseResult(examInformationQuestionResponse);
    }
    [HttpGet("GetStartExam")]
    public IActionResult GetStartExam(int examId, int presentedLessonId)
    {
        if (examId <= 0 || presentedLessonId <= 0)
            return BaseResult(new ResponseResult<BaseMessage>(GenerateMessageResponse(EBaseMessageStatusCode.OperationUnsuccessful)));

        if (HasAccess(presentedLessonId, EEntityType.PresentedLesson, EOperation.GetExamInformation) == false)
            return AccessDenyResult();
        
        var startExamResponse = _examService.StartExam(new StartExamRequest(BaseRequest, examId));
        // Same second check as in GetExamQuestion, made against the lesson returned for the
        // started exam.
        if (startExamResponse.MessageResponse.StatusCode == EBaseMessageStatusCode.OperationSuccessful && startExamResponse.PresentedLessonId != presentedLessonId && HasAccess(startExamResponse.PresentedLessonId, EEntityType.PresentedLesson, EOperation.GetExamInformation) == false)
            return AccessDenyResult();

        return BaseResult(startExamResponse);
    }
    [HttpPost("ExamReset")]
    public IActionResult ExamReset(ExamResetRequest request)
    {
        // The body carries only an exam id, so the exam's lesson is first looked up through
        // GetExamDuration. A failed lookup is returned as is, and the reset runs only after access
        // to that lesson is confirmed.
        var examDurationResponse = _examService.GetExamDuration(new GetExamDurationRequest(BaseRequest, request.ExamId));
        if (examDurationResponse.MessageResponse.StatusCode != EBaseMessageStatusCode.OperationSuccessful)
            return BaseResult(examDurationResponse);

        if (HasAccess(examDurationResponse.PresentedLessonId, EEntityType.PresentedLesson, EOperation.GetExamInformation) == false)
            return AccessDenyResult();

        // UserLimited comes from a cached definition through Convert.ToInt32: a null value gives
        // 0, and non-numeric text throws. SupervisorUsers falls back to an empty string when the
        // definition is null.
        var response = _examService.ExamReset(new ExamResetRequest(BaseRequest, request.ExamId)
        {
            UserLimited = Convert.ToInt32(GetCacheDefinition(DefinitionConstant.CallteacherForTeacherAddingLimitedCount)),
            SupervisorUsers = GetCacheDefinition(DefinitionConstant.TeacherAffairAccountsInformation) ?? ""
        });        
        
        return BaseResult(response);
    }
    [HttpGet("GetExamDuration")]
    public IActionResult GetExamDuration(int examId)
    {
        var examDurationResponse = _examService.GetExamDuration(new GetExamDurationRequest(BaseRequest, examId));
        // Only a successful lookup is checked against its PresentedLessonId; a failed one is
        // returned with its own status.
        if (examDurationResponse.MessageResponse.StatusCode == EBaseMessageStatusCode.OperationSuccessful && HasAccess(examDurationResponse.PresentedLessonId, EEntityType.PresentedLesson, EOperation.GetExamInformation) == false)
            return AccessDenyResult();
        return BaseResult(examDurationResponse);
    }

    [HttpPost("EndOfExam")]
    public IActionResult EndOfExam(EndOfExamRequest request)
    {
        // Only the exam id is validated here, because the lesson is unknown until the service
        // answers.
        if (request.ExamId <= 0)
            return BaseResult(new ResponseResult<BaseMessage>(GenerateMessageResponse(EBaseMessageStatusCode.OperationUnsuccessful)));
        
        EndOfExamResponse endOfExamResponse = _examService.EndOfExam(new EndOfExamRequest(BaseRequest, request.ExamId)
        {
            UserLimited = Convert.ToInt32(GetCacheDefinition(DefinitionConstant.CallteacherForTeacherAddingLimitedCount)),
            SupervisorUsers = GetCacheDefinition(DefinitionConstant.TeacherAffairAccountsInformation) ?? ""
        });
        
        // Access is checked on the lesson from the response after EndOfExam has run, and only when
        // it succeeded. A denial replaces the response with AccessDenyResult.
        if (endOfExamResponse.MessageResponse.StatusCode == EBaseMessageStatusCode.OperationSuccessful && HasAccess(endOfExamResponse.PresentedLessonId, EEntityType.PresentedLesson, EOperation.GetExamInformation) == false)
            return AccessDenyResult();

        return BaseResult(endOfExamResponse);
    }

    [HttpGet("GetEndOfExamInofrmation")]
    public IActionResult GetEndOfExamInofrmation(int examId)
    {
        var getEndOfExamInofrmationResponse = _examService.GetEndOfExamInofrmation(new GetEndOfExamInofrmationRequest(BaseRequest, examId));
        // Same response-based lesson check as GetExamDuration.
        if (getEndOfExamInofrmationResponse.MessageResponse.StatusCode == EBaseMessageStatusCode.OperationSuccessful && HasAccess(getEndOfExamInofrmationResponse.PresentedLessonId, EEntityType.PresentedLesson, EOperation.GetExamInformation) == false)
            return AccessDenyResult();

        return BaseResult(getEndOfExamInofrmationResponse);
    }

    [HttpPost("QuestionAnswer")]
    public IActionResult QuestionAnswer(QuestionAnswerRequest request)
    {
        // All four ids must be positive, so for example ChoiceId 0 is rejected. DescriptiveAnswer
        // and its attachment id are not validated here.
        if (request.ExamId <= 0 || request.ExamQuestionId <= 0 || (request.ChoiceId <= 0 || request.QuestionId <= 0))
            return BaseResult(new ResponseResult<BaseMessage>(GenerateMessageResponse(EBaseMessageStatusCode.OperationUnsuccessful)));

        var response = _examService.QuestionAnswer(new QuestionAnswerRequest(BaseRequest, request.ExamId, request.QuestionId, request.ExamQuestionId, request.ChoiceId)
        {
            DescriptiveAnswer = request.DescriptiveAnswer,
            DescriptiveAnswerAttachmentFileId = request.DescriptiveAnswerAttachmentFileId,
            ChoiceType= request.ChoiceType,
            UserLimited = Convert.ToInt32(GetCacheDefinition(DefinitionConstant.CallteacherForTeacherAddingLimitedCount)),
            SupervisorUsers = GetCacheDefinition(DefinitionConstant.TeacherAffairAccountsInformation) ?? ""
        });
        
        // No HasAccess call is made for answers. Instead, an AccessDenied status from the service
        // is turned into AccessDenyResult.
        if (response.MessageResponse.StatusCode == EBaseMessageStatusCode.AccessDenied)
            return AccessDenyResult();
        
        return BaseResult(response);
    }

    [HttpGet("GetExamAnswer")]
    public IActionResult GetExamAnswer(int? examId)
    {
        // The nullable id lets a missing query value be rejected: null and non-positive values
        // both return OperationUnsuccessful.
        if (examId == null || examId <= 0)
            return BaseResult(new ResponseResult<BaseMessage>(GenerateMessageResponse(EBaseMessageStatusCode.OperationUnsuccessful)));

        var examDurationResponse = _examService.GetExamDuration(new GetExamDurationRequest(BaseRequest, examId.Value));
        if (examDurationResponse.MessageResponse.StatusCode != EBaseMessageStatusCode.OperationSuccessful)
            return BaseResult(examDurationResponse);
        
        // This is the only check in the file that uses the GetExamAnswer operation. The lesson
        // again comes from the GetExamDuration lookup.
        if (HasAccess(examDurationResponse.PresentedLessonId, EEntityType.PresentedLesson, EOperation.GetExamAnswer) == false)
            return AccessDenyResult();
        
        var response = _examService.GetExamAnswer(new GetExamAnswerRequest(BaseRequest, examId.Value)
        {
            UserLimited = Convert.ToInt32(GetCacheDefinition(DefinitionConstant.CallteacherForTeacherAddingLimitedCount)),
            SupervisorUsers = GetCacheDefinition(DefinitionConstant.TeacherAffairAccountsInformation)
        });
        
        return BaseResult(response);
    }
    
    [HttpGet("GetSelfExamList")]
    public IActionResult GetSelfExamList([FromQuery] int presentedLessonId)
    {
        // All self-exam endpoints gate on GetSelfExaminationList for the lesson the caller
        // supplies. None of them range-check ids here or check a lesson returned by the service.
        if (HasAccess(presentedLessonId, EEntityType.PresentedLesson, EOperation.GetSelfExaminationList) == false)
            return AccessDenyResult();

        var selfExamListResponse =
            _examService.GetSelfExamList(new GetSelfExamListRequest(BaseRequest, presentedLessonId));
        return BaseResult(selfExamListResponse);
    }
    
    [HttpPost("AddSelfExam")]
    public IActionResult AddSelfExam([FromBody] AddSelfExamRequest request)
    {
        if (HasAccess(request.PresentedLessonId, EEntityType.PresentedLesson, EOperation.GetSelfExaminationList) == false)
            return AccessDenyResult();

        // The whole body is passed to the AddSelfExamRequest constructor together with
        // BaseRequest. The other self-exam calls copy named fields instead.
        var AddSelfExamResponse =
            _examService.AddSelfExam(new AddSelfExamRequest(BaseRequest, request));
        return BaseResult(AddSelfExamResponse);
    }

    [HttpGet("GetSelfExamQuestionList")]
    public IActionResult GetSelfExamQuestionList([FromQuery] int presentedLessonId, int examId)
    {
        if (HasAccess(presentedLessonId, EEntityType.PresentedLesson, EOperation.GetSelfExaminationList) == false)
            return AccessDenyResult();

        // CdnUrl is read from the cached definitions and passed to the service; the answer sheet
        // call does the same.
        var selfExamListResponse =
            _examService.GetSelfExamQuestionList(new GetSelfExamQuestionListRequest(BaseRequest)
                { PresentedLessonId = presentedLessonId, ExamId = examId, CdnUrl = GetCacheDefinition(DefinitionConstant.CdnUrl)});
        return BaseResult(selfExamListResponse);
    }
    
    [HttpGet("GetSelfExamRemainingTime")]
    public IActionResult GetSelfExamRemainingTime([FromQuery] int presentedLessonId, int examId)
    {
        if (HasAccess(presentedLessonId, EEntityType.PresentedLesson, EOperation.GetSelfExaminationList) == false)
            return AccessDenyResult();

        var GetSelfExamRemainingTimeResponse =
            _examService.GetSelfExamRemainingTime(new GetSelfExamRemainingTimeRequest(BaseRequest) { PresentedLessonId = presentedLessonId, ExamId = examId});
        return BaseResult(GetSelfExamRemainingTimeResponse);
    }
    
    [HttpPost("AnswerSelfExamQuestion")]
    public IActionResult AnswerSelfExamQuestion([FromBody] AnswerSelfExamQuestionRequest request )
    {
        if (HasAccess(request.PresentedLessonId, EEntityType.PresentedLesson, EOperation.GetSelfExaminationList) == false)
            return AccessDenyResult();

        // Only PresentedLessonId, ExamId, QuestionId and ChoiceIdList are copied from the body
        // into a request built on BaseRequest.
        var SetAnswerResponse =
            _examService.AnswerSelfExamQuestion(new AnswerSelfExamQuestionRequest(BaseRequest) { PresentedLessonId = request.PresentedLessonId, ExamId = request.ExamId, QuestionId = request.QuestionId, ChoiceIdList = request.ChoiceIdList});
        return BaseResult(SetAnswerResponse);
    }

    [HttpPost("EndSelfExam")]
    public IActionResult EndSelfExam([FromBody] EndSelfExamRequest request)
    {
        if (HasAccess(request.PresentedLessonId, EEntityType.PresentedLesson, EOperation.GetSelfExaminationList) == false)
            return AccessDenyResult();

        // The exam id is not matched to the checked lesson here; both go to the service as sent.
        var EndSelfExamResponse =
            _examService.EndSelfExam(new EndSelfExamRequest(BaseRequest) { PresentedLessonId = request.PresentedLessonId, ExamId = request.ExamId });
        return BaseResult(EndSelfExamResponse);
    }
    
    [HttpGet("GetEndSelfExamInformation")]
    public IActionResult GetEndSelfExamInformation([FromQuery] int presentedLessonId, int examId)
    {
        if (HasAccess(presentedLessonId, EEntityType.PresentedLesson, EOperation.GetSelfExaminationList) == false)
            return AccessDenyResult();

        var GetEndSelfExamInformationResponse =
            _examService.GetEndSelfExamInformation(new GetEndSelfExamInformationRequest(BaseRequest)
                { PresentedLessonId = presentedLessonId, ExamId = examId});
        return BaseResult(GetEndSelfExamInformationResponse);
    }

    [HttpGet("GetSelfExamQuestionAnswerSheet")]
    public IActionResult GetSelfExamQuestionAnswerSheet([FromQuery] int presentedLessonId, int examId)
    {
        if (HasAccess(presentedLessonId, EEntityType.PresentedLesson, EOperation.GetSelfExaminationList) ==
            false)
            return AccessDenyResult();

        var GetSelfExamQuestionAnswerSheetResponse =
            _examService.GetSelfExamQuestionAnswerSheet(new GetSelfExamQuestionAnswerSheetRequest(BaseRequest)
            { PresentedLessonId = presentedLessonId, ExamId = examId, CdnUrl = GetCacheDefinition(DefinitionConstant.CdnUrl) });
        return BaseResult(GetSelfExamQuestionAnswerSheetResponse);
    }
}
