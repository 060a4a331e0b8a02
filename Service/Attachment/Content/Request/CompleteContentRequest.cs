using Framework.Base;

namespace Service.Attachment.Content.Request;

/// <summary>
/// The content completed: its section detail in the presented lesson (ContentController.CompleteContent's body).
/// </summary>
public class CompleteContentRequest : BaseServiceRequest
{
    public CompleteContentRequest()
    {
    }

    public CompleteContentRequest(BaseRequest baseRequest, int presentedLessonId, int sectionDetailId) : base(baseRequest)
    {
        PresentedLessonId = presentedLessonId;
        SectionDetailId = sectionDetailId;
    }

    public int PresentedLessonId { get; set; }
    public int SectionDetailId { get; set; }
}
