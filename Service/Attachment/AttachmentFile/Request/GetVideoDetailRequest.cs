/*
 * Names a video by its presented lesson and section detail. Both are passed, with the user and
 * branch, to the repository's video query.
 */
using Framework.Base;

namespace Service.Attachment.AttachmentFile.Request;

public class GetVideoDetailRequest : BaseServiceRequest
{
    public GetVideoDetailRequest(BaseRequest baseRequest, int presentedLessonId, int sectionDetailId) : base(baseRequest)
    {
        PresentedLessonId = presentedLessonId;
        SectionDetailId = sectionDetailId;
    }

    public int PresentedLessonId { get; set; }
    public int SectionDetailId { get; set; }
}
