using Data.Bralenex.Bralenex.Dto;
using Framework.Base;

namespace Service.Citra.Citra.Response;

public class GetSessionRecordedRoomResponse : BaseResponse
{
    /// <summary>
    /// The session's title, time and room.
    /// </summary>
    public BralenexWidgetItemDto CitraSession { get; set; }
}
