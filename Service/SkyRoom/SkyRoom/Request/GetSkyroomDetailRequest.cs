/*
 * Names the session to show and the presented lesson it must belong to, else RecordNotFound.
 */
using Framework.Base;

namespace Service.SkyRoom.SkyRoom.Request;

public class GetSkyroomDetailRequest : BaseServiceRequest
{
    public GetSkyroomDetailRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int SectionDetailSkyroomSessionId { get; set; }
    public int PresentedLessonId { get; set; }
}
