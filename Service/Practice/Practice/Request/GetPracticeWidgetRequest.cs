using Framework.Base;
using Framework.Helper;

namespace Service.Practice.Practice.Request;

public class GetPracticeWidgetRequest : BaseServiceRequest
{
    public GetPracticeWidgetRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    /// <summary>
    /// Page and sort of a list; none for the widget.
    /// </summary>
    public CollectionHelper CollectionHelper { get; set; }
}
