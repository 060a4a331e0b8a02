using Framework.Base;

namespace Service.Scorm.Scorm.Request;

/// <summary>
/// The package completed (ScormController.CompleteScorm's body) and the presented lesson that holds it.
/// </summary>
public class CompleteScormRequest : BaseServiceRequest
{
    public CompleteScormRequest()
    {
    }

    public CompleteScormRequest(BaseRequest baseRequest, int scormId, int presentedLessonId) : base(baseRequest)
    {
        ScormId = scormId;
        PresentedLessonId = presentedLessonId;
    }

    public int ScormId { get; set; }
    public int PresentedLessonId { get; set; }
}
