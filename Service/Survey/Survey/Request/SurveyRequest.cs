/*
 * Base of the survey requests: a survey id and the presented lesson it must belong to, which Find
 * compares with the survey's EntityId, answering NoData on mismatch.
 */
using Framework.Base;

namespace Service.Survey.Survey.Request;

/// <summary>
/// A survey of a presented lesson.
/// </summary>
public abstract class SurveyRequest : BaseServiceRequest
{
    protected SurveyRequest()
    {
    }

    protected SurveyRequest(BaseRequest baseRequest, int surveyId, int presentedLessonId) : base(baseRequest)
    {
        SurveyId = surveyId;
        PresentedLessonId = presentedLessonId;
    }

    public int SurveyId { get; set; }
    public int PresentedLessonId { get; set; }
}
