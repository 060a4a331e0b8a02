/*
 * Carries the paging helper that the current and past project lists hand to the repository.
 */
using Framework.Base;
using Framework.Helper;

namespace Service.Project.Project.Request;

public class GetProjectWidgetRequest : BaseServiceRequest
{
    public GetProjectWidgetRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public CollectionHelper CollectionHelper { get; set; }
}
