/*
 * Names the presented lesson whose department's Citra server is wanted.
 */
using Framework.Base;

namespace Service.Citra.Citra.Request;

public class GetDepartmentCitraRequest : BaseServiceRequest
{
    public GetDepartmentCitraRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int PresentedLessonId { get; set; }
}
