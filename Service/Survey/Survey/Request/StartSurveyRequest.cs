/*
 * Names the survey to start; the service adds a Started status row on the first start.
 */
using Framework.Base;

namespace Service.Survey.Survey.Request;

public class StartSurveyRequest : SurveyRequest
{
    public StartSurveyRequest()
    {
    }

    public StartSurveyRequest(BaseRequest baseRequest, int surveyId, int presentedLessonId) : base(baseRequest, surveyId, presentedLessonId)
    {
    }
}
