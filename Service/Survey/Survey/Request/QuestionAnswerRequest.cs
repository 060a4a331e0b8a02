using Framework.Base;
using Service.Survey.Survey.Dto;

namespace Service.Survey.Survey.Request;

/// <summary>
/// The user's answers to a survey (SurveyController.QuestionAnswer's body), and the settings of its result.
/// </summary>
public class QuestionAnswerRequest : GetSurveyResultRequest
{
    public QuestionAnswerRequest()
    {
    }

    public QuestionAnswerRequest(BaseRequest baseRequest, int surveyId, int presentedLessonId) : base(baseRequest, surveyId, presentedLessonId)
    {
    }

    public List<SurveyAnswerItem> AnswerItems { get; set; }
    public string Comment { get; set; }
}
