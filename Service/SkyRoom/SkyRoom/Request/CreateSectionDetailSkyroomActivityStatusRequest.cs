/*
 * Carries the session and status to record for the current user; the service only ever raises a
 * stored status, never lowers it.
 */
using Framework.Base;
using Framework.Enums;

namespace Service.SkyRoom.SkyRoom.Request;

public class CreateSectionDetailSkyroomActivityStatusRequest : BaseServiceRequest
{
    public CreateSectionDetailSkyroomActivityStatusRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int SectionDetailSkyroomSessionId { get; set; }
    public EActivityStatus Status { get; set; }
    public int PresentedLessonId { get; set; }
}
