using Framework.Base;

namespace Service.Attachment.AttachmentFile.Request;

/// <summary>
/// The video completed (AttachmentController.CompleteVideo's body) and the presented lesson that holds it.
/// </summary>
public class CompleteVideoRequest : BaseServiceRequest
{
    public CompleteVideoRequest()
    {
    }

    public CompleteVideoRequest(BaseRequest baseRequest, int attachmentFileId, int presentedLessonId) : base(baseRequest)
    {
        AttachmentFileId = attachmentFileId;
        PresentedLessonId = presentedLessonId;
    }

    public int AttachmentFileId { get; set; }
    public int PresentedLessonId { get; set; }
}
