/*
 * Names the session to read; the service looks it up by sectionDetailCitraSessionId and the
 * signed-in user.
 */
using Framework.Base;

namespace Service.Citra.Citra.Request;

public class GetSessionRecordedRoomRequest : BaseServiceRequest
{
    public GetSessionRecordedRoomRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int PresentedLessonId { get; set; }

    /// <summary>
    /// Spelled as CitraController writes it.
    /// </summary>
    public int sectionDetailCitraSessionId { get; set; }
}
