using Framework.Base;
using Framework.Helper;

namespace Service.Forum.Topic.Request;

public class GetTopicWidgetRequest : BaseServiceRequest
{
    public GetTopicWidgetRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    /// <summary>
    /// Page and sort of the current and past topic lists.
    /// </summary>
    public CollectionHelper CollectionHelper { get; set; }
}
