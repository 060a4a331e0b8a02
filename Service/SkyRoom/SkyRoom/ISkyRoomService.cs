using Data.Skyroom.Skyroom.Dtos;
using Framework.Base;
using Service.SkyRoom.SkyRoom.Request;
using Service.SkyRoom.SkyRoom.Response;

namespace Service.SkyRoom.SkyRoom;

public interface ISkyRoomService
{
    /// <summary>
    /// The user's sessions in the branch's Skyroom rooms that have not ended, the soonest ending first (at most 10).
    /// </summary>
    ListResponse<SkyRoomWidgetItemDto> GetSkyRoomWidget(GetSkyRoomWidgetRequest request);

    /// <summary>
    /// A page of the user's sessions that have not ended.
    /// </summary>
    ListResponse<SkyRoomWidgetItemDto> GetCurrentSkyRoomList(GetSkyRoomWidgetRequest request);

    /// <summary>
    /// A page of the user's sessions that have ended.
    /// </summary>
    ListResponse<SkyRoomWidgetItemDto> GetPastSkyRoomList(GetSkyRoomWidgetRequest request);

    /// <summary>
    /// A session of the presented lesson in a room the user takes part in, with the user's role in the room
    /// (OperationSuccess); RecordNotFound when there is none.
    /// </summary>
    GetSkyroomDetailResponse GetSkyroomDetail(GetSkyroomDetailRequest request);

    /// <summary>
    /// The Skyroom server of the presented lesson's department, or null when it has none.
    /// </summary>
    GetDepartmentSkyroomResponse GetDepartmentSkyroomSettingByDepartmentId(GetDepartmentSkyroomRequest request);

    /// <summary>
    /// Writes the user's status on the session (viewed), adding the row on the first visit.
    /// </summary>
    BaseResponse CreateSectionDetailSkyroomActivityStatus(CreateSectionDetailSkyroomActivityStatusRequest request);
}
