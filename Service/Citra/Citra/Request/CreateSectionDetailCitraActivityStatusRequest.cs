/*
 * Carries the session and the status to record for the signed-in user; the service stores Status
 * as its int value.
 */
using Framework.Base;
using Framework.Enums;

namespace Service.Citra.Citra.Request;

public class CreateSectionDetailCitraActivityStatusRequest : BaseServiceRequest
{
    public CreateSectionDetailCitraActivityStatusRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int SectionDetailCitraSessionId { get; set; }
    public EActivityStatus Status { get; set; }
    public int PresentedLessonId { get; set; }
}
