using Framework.Base;
using Service.SkyRoom.SkyRoom.Dtos;

namespace Service.SkyRoom.SkyRoom.Response;

public class GetSkyroomDetailResponse : BaseResponse
{
    /// <summary>
    /// Null unless found.
    /// </summary>
    public SkyroomDetailDto Skyroom { get; set; }
}
