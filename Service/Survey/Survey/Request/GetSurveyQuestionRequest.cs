/*
 * Names the survey whose questions and the user's chosen answers are read; no date check applies.
 */
using Framework.Base;

namespace Service.Survey.Survey.Request;

public class GetSurveyQuestionRequest : SurveyRequest
{
    public GetSurveyQuestionRequest()
    {
    }

    public GetSurveyQuestionRequest(BaseRequest baseRequest, int surveyId, int presentedLessonId) : base(baseRequest, surveyId, presentedLessonId)
    {
    }
}
