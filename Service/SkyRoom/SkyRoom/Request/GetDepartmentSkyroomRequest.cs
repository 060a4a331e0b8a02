/*
 * Names the presented lesson whose departments' Skyroom server row the service looks up.
 */
using Framework.Base;

namespace Service.SkyRoom.SkyRoom.Request;

public class GetDepartmentSkyroomRequest : BaseServiceRequest
{
    public GetDepartmentSkyroomRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int PresentedLessonId { get; set; }
}
