using Data.Skyroom.Skyroom.Dtos;
using Framework.Base;

namespace Service.SkyRoom.SkyRoom.Response;

public class GetSkyRoomWidgetResponse : BaseResponse
{
    public List<SkyRoomWidgetItemDto> Items { get; set; }
}
