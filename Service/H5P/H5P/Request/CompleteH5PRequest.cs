using Framework.Base;

namespace Service.H5P.H5P.Request;

/// <summary>
/// The H5P item completed: its section detail in the presented lesson (H5PController.CompleteH5P's body).
/// </summary>
public class CompleteH5PRequest : BaseServiceRequest
{
    public CompleteH5PRequest()
    {
    }

    public CompleteH5PRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int PresentedLessonId { get; set; }
    public int SectionDetailId { get; set; }
}
