/*
 * Names the content to read by presented lesson and section detail. It has no parameterless
 * constructor, so it is always built from a BaseRequest.
 */
using Framework.Base;

namespace Service.Attachment.Content.Request;

public class GetContentRequest : BaseServiceRequest
{
    public GetContentRequest(BaseRequest baseRequest, int presentedLessonId, int sectionDetailId) : base(baseRequest)
    {
        PresentedLessonId = presentedLessonId;
        SectionDetailId = sectionDetailId;
    }

    public int PresentedLessonId { get; set; }
    public int SectionDetailId { get; set; }
}
