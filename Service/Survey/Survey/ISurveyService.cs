using Data.Survey.Survey.Dto;
using Service.Survey.Survey.Request;
using Service.Survey.Survey.Response;

namespace Service.Survey.Survey;

public interface ISurveyService
{
    /// <summary>
    /// Up to five open surveys of the user's active presented lessons, the nearest deadline first.
    /// </summary>
    ListResponse<SurveyWidgetDto> GetSurveyWidget(GetSurveyWidgetRequest request);

    /// <summary>
    /// The surveys of the user's lessons whose deadline has not passed, a page of them.
    /// </summary>
    ListResponse<SurveyWidgetDto> GetCurrentSurveyList(GetSurveyWidgetRequest request);

    /// <summary>
    /// The surveys of the user's lessons whose deadline has passed, a page of them.
    /// </summary>
    ListResponse<SurveyWidgetDto> GetPastSurveyList(GetSurveyWidgetRequest request);

    /// <summary>
    /// The user starts a survey of the presented lesson: while it is open, and once unless its answers may be
    /// edited. OperationSuccess with the survey's presented lesson.
    /// </summary>
    StartSurveyResponse StartSurvey(StartSurveyRequest request);

    /// <summary>
    /// The survey's questions, each with its choices and the user's choice. OperationSuccess with the survey's
    /// presented lesson.
    /// </summary>
    GetSurveyQuestionResponse GetSurveyQuestion(GetSurveyQuestionRequest request);

    /// <summary>
    /// The user's answers (a choice of the survey for each of its questions) and comment, under StartSurvey's
    /// rules; the survey is then completed for him. Answers with the survey's result when he may see it.
    /// </summary>
    GetSurveyResultResponse QuestionAnswer(QuestionAnswerRequest request);

    /// <summary>
    /// How many users chose each choice of each question. Supervisor users see it always; others when the survey
    /// shows its result to users (ResultViewType) and at least UserLimited users have answered.
    /// </summary>
    GetSurveyResultResponse GetSurveyResult(GetSurveyResultRequest request);
}
