using Framework.Base;

namespace Service.Scorm.Scorm.Request;

/// <summary>
/// A package by its id, or by its section detail in the presented lesson.
/// </summary>
public class GetScormRequest : BaseServiceRequest
{
    public GetScormRequest(BaseRequest baseRequest, int scormId) : base(baseRequest)
    {
        ScormId = scormId;
    }

    public GetScormRequest(BaseRequest baseRequest, int presentedLessonId, int sectionDetailId) : base(baseRequest)
    {
        PresentedLessonId = presentedLessonId;
        SectionDetailId = sectionDetailId;
    }

    public int ScormId { get; set; }
    public int PresentedLessonId { get; set; }
    public int SectionDetailId { get; set; }
}
