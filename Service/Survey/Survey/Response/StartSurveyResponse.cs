using Framework.Base;

namespace Service.Survey.Survey.Response;

public class StartSurveyResponse : BaseResponse
{
    /// <summary>
    /// The presented lesson the survey belongs to.
    /// </summary>
    public int PresentedLessonId { get; set; }
}
