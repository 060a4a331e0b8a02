/*
 * Names a session and the presented lesson it must belong to; otherwise the answer is
 * RecordNotFound.
 */
using Framework.Base;

namespace Service.Citra.Citra.Request;

public class GetCitraRequest : BaseServiceRequest
{
    public GetCitraRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int SectionDetailCitraSessionId { get; set; }
    public int PresentedLessonId { get; set; }
}
