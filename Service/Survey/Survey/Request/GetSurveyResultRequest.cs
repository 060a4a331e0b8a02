using Framework.Base;

namespace Service.Survey.Survey.Request;

public class GetSurveyResultRequest : SurveyRequest
{
    public GetSurveyResultRequest()
    {
    }

    public GetSurveyResultRequest(BaseRequest baseRequest, int surveyId, int presentedLessonId) : base(baseRequest, surveyId, presentedLessonId)
    {
    }

    /// <summary>
    /// How many users must have answered before users see the result (setting ReportUserLimited).
    /// </summary>
    public int UserLimited { get; set; }

    /// <summary>
    /// User names, comma separated, who see the result always (setting ReportSurveySupervisorUsers).
    /// </summary>
    public string SupervisorUsers { get; set; }
}
