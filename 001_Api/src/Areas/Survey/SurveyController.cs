/*
 * Serves surveys for the current user: a dashboard widget, current and past lists, starting a
 * survey, fetching its questions, submitting answers and reading results. Every action first
 * checks an operation permission through HasAccess. The widget and lists check it on the branch,
 * the per-survey actions on the class (presented lesson), and then a request built from
 * BaseRequest goes to ISurveyService. StartSurvey and GetSurveyQuestion check access again against
 * the class id the service returns. QuestionAnswer and GetSurveyResult add a user limit and a
 * supervisor list read from cached definitions.
 */
using Framework.Enums;
using Framework.Helper;
using Microsoft.AspNetCore.Mvc;
using Service.Survey.Survey;
using Service.Survey.Survey.Request;

namespace Api.Areas.Survey;

[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class SurveyController : BaseApi
{
    #region Constructor

    private readonly ISurveyService _surveyService;

    public SurveyController(ISurveyService surveyService)
    {
        _surveyService = surveyService;
    }

    #endregion

    #region GetSurveyWidget

    /// <summary>
    /// دریافت نظر سنجی های جاری
    /// </summary>
    [HttpGet("GetSurveyWidget")]
    public IActionResult GetSurveyWidget()
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, (int)EOperation.ListCurrentActiveSurveys))
        {
            return AccessDenyResult();
        }

        // This widget is not cached; every call reaches the service.
        var response = _surveyService.GetSurveyWidget(new GetSurveyWidgetRequest(BaseRequest));
        return BaseResult(response);
    }

    #endregion

    #region FetchCurrentSurveyList

    /// <summary>
    /// دریافت لیست پرسشنامه های جاری کاربر
    /// </summary>
    [HttpPost("FetchCurrentSurveyList")]
    public IActionResult FetchCurrentSurveyList([FromBody] CollectionHelper request)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, (int)EOperation.ListCurrentSurvey))
        {
            return AccessDenyResult();
        }

        // The widget request type is reused to carry the posted CollectionHelper.
        var response = _surveyService.GetCurrentSurveyList(
            new GetSurveyWidgetRequest(BaseRequest)
            {
                CollectionHelper = request
            });

        return BaseResult(response);
    }

    #endregion

    #region FetchPastSurveyList

    /// <summary>
    /// فرآواری و برگشت لیست نظرسنجی های قبلی
    /// </summary>
    [HttpPost("FetchPastSurveyList")]
    public IActionResult FetchPastSurveyList([FromBody] CollectionHelper request)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, (int)EOperation.ListPastSurvey))
        {
            return AccessDenyResult();
        }

        var response = _surveyService.GetPastSurveyList(
            new GetSurveyWidgetRequest(BaseRequest)
            {
                CollectionHelper = request
            });

        return BaseResult(response);
    }

    #endregion

    #region StartSurvey

    /// <summary>
    /// شرکت در نظرسنجی جاری
    /// </summary>
    [HttpPost("StartSurvey")]
    public IActionResult StartSurvey(StartSurveyRequest request)
    {
        // This first check uses the class id sent by the client.
        if (!HasAccess(request.PresentedLessonId, EEntityType.Class, (int)EOperation.StartSurvey))
        {
            return AccessDenyResult();
        }

        // The request is rebuilt from BaseRequest, so only SurveyId and PresentedLessonId are
        // taken from the posted body.
        var response = _surveyService.StartSurvey(
            new StartSurveyRequest(BaseRequest, request.SurveyId, request.PresentedLessonId));

        #region چک کردن دسترسی ورود به کلاس موجود در پرسشنامه

        // The class id in the response is checked only on success; failure responses are passed
        // through unchanged.
        if (response.MessageResponse.StatusCode == EBaseMessageStatusCode.OperationSuccess)
        {
            if (!HasAccess(response.PresentedLessonId, EEntityType.Class, (int)EOperation.StartSurvey))
            {
                return AccessDenyResult();
            }
        }

        #endregion

        return BaseResult(response);
    }

    #endregion

    #region GetSurveyQuestion

    /// <summary>
    /// دریافت سوالات نظر سنجی
    /// </summary>
    [HttpGet("GetSurveyQuestion")]
    public IActionResult GetSurveyQuestion(int surveyId, int presentedLessonId)
    {
        // Reading questions is guarded by the same StartSurvey operation as starting the survey.
        if (!HasAccess(presentedLessonId, EEntityType.Class, (int)EOperation.StartSurvey))
        {
            return AccessDenyResult();
        }

        var response =
            _surveyService.GetSurveyQuestion(new GetSurveyQuestionRequest(BaseRequest, surveyId, presentedLessonId));


        #region چک کردن دسترسی ورود به کلاس موجود نظرسنجی

        if (response.MessageResponse.StatusCode == EBaseMessageStatusCode.OperationSuccess)
        {
            if (!HasAccess(response.PresentedLessonId, EEntityType.Class, (int)EOperation.StartSurvey))
            {
                return AccessDenyResult();
            }
        }

        #endregion


        return BaseResult(response);
    }

    #endregion

    #region QuestionAnswer

    /// <summary>
    /// ثبت پاسخ به سوال این نظر سنجی
    /// </summary>
    [HttpPost("QuestionAnswer")]
    public IActionResult QuestionAnswer(QuestionAnswerRequest request)
    {
        if (!HasAccess(request.PresentedLessonId, EEntityType.Class, (int)EOperation.StartSurvey))
        {
            return AccessDenyResult();
        }

        // Only AnswerItems and Comment are copied from the body. UserLimited is Convert.ToInt32 of
        // the cached text, which gives 0 for a null value and throws for non-numeric text, and
        // SupervisorUsers falls back to "".
        var response = _surveyService.QuestionAnswer(
            new QuestionAnswerRequest(BaseRequest, request.SurveyId, request.PresentedLessonId)
            {
                AnswerItems = request.AnswerItems, Comment = request.Comment,
                UserLimited = Convert.ToInt32(GetCacheDefinition(DefinitionConstant.ReportUserLimited)),
                SupervisorUsers = GetCacheDefinition(DefinitionConstant.ReportSurveySupervisorUsers) ?? ""
            });
        return BaseResult(response);
    }

    #endregion

    #region GetSurveyResult

    /// <summary>
    /// فراخوانی نتیجه پرسشنامه
    /// </summary>
    [HttpGet("GetSurveyResult")]
    public IActionResult GetSurveyResult(int surveyId, int presentedLessonId)
    {
        // Results need the SurveyResult operation on the requested class, and the class id in the
        // response is not checked again.
        if (!HasAccess(presentedLessonId, EEntityType.Class, (int)EOperation.SurveyResult))
        {
            return AccessDenyResult();
        }

        // Passes the same user limit and supervisor list as QuestionAnswer.
        var response = _surveyService.GetSurveyResult(
            new GetSurveyResultRequest(BaseRequest, surveyId, presentedLessonId)
            {
                UserLimited = Convert.ToInt32(GetCacheDefinition(DefinitionConstant.ReportUserLimited)),
                SupervisorUsers = GetCacheDefinition(DefinitionConstant.ReportSurveySupervisorUsers) ?? ""
            });
        return BaseResult(response);
    }

    #endregion
}
