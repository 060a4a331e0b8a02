/*
 * Names the project to show, the presented lesson it must belong to, and the CDN root for file
 * addresses.
 */
using Framework.Base;

namespace Service.Project.Project.Request;

public class GetProjectRequest : BaseServiceRequest
{
    public GetProjectRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int ProjectId { get; set; }
    public int PresentedLessonId { get; set; }
    public string CdnUrl { get; set; }
}
