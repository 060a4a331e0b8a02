using Framework.Base;
using Framework.Helper;

namespace Service.Citra.Citra.Request;

public class GetCitraWidgetRequest : BaseServiceRequest
{
    public GetCitraWidgetRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    /// <summary>
    /// Paging and sorting of the current and past lists.
    /// </summary>
    public CollectionHelper CollectionHelper { get; set; }

    /// <summary>
    /// The presented lesson whose recorded rooms are asked for.
    /// </summary>
    public int PresentedLessonId { get; set; }
}
