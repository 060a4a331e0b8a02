/*
 * Request for an H5P item; its constructor takes the presented lesson and section detail ids the
 * item is looked up by.
 */
using Framework.Base;

namespace Service.H5P.H5P.Request;

public class GetH5PRequest : BaseServiceRequest
{
    public GetH5PRequest(BaseRequest baseRequest, int presentedLessonId, int sectionDetailId) : base(baseRequest)
    {
        PresentedLessonId = presentedLessonId;
        SectionDetailId = sectionDetailId;
    }

    public int PresentedLessonId { get; set; }
    public int SectionDetailId { get; set; }
}
