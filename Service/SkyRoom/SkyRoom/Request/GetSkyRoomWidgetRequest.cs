using Framework.Base;
using Framework.Helper;

namespace Service.SkyRoom.SkyRoom.Request;

public class GetSkyRoomWidgetRequest : BaseServiceRequest
{
    public GetSkyRoomWidgetRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    /// <summary>
    /// Paging and sorting of the current and past lists.
    /// </summary>
    public CollectionHelper CollectionHelper { get; set; }
}
