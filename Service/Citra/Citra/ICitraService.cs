using Data.Bralenex.Bralenex.Dto;
using Service.Citra.Citra.Request;
using Service.Citra.Citra.Response;

namespace Service.Citra.Citra;

/// <summary>
/// The Citra classrooms (in the database: Bralenex) of the presented lessons, for a user taking part in them.
/// </summary>
public interface ICitraService
{
    /// <summary>
    /// The user's sessions in the branch's rooms that have not ended, the soonest ending first (at most 10).
    /// </summary>
    ListResponse<BralenexWidgetItemDto> GetCitraWidget(GetCitraWidgetRequest request);

    /// <summary>
    /// A page of the user's sessions that have not ended.
    /// </summary>
    ListResponse<BralenexWidgetItemDto> GetCurrentCitraList(GetCitraWidgetRequest request);

    /// <summary>
    /// A page of the user's sessions that have ended.
    /// </summary>
    ListResponse<BralenexWidgetItemDto> GetPastCitraList(GetCitraWidgetRequest request);

    /// <summary>
    /// Every session of the presented lesson in the user's rooms, with its room, in start order.
    /// </summary>
    ListResponse<BralenexWidgetItemDto> GetPresentedLessonRecordRoom(GetCitraWidgetRequest request);

    /// <summary>
    /// A session of the presented lesson in a room the user takes part in, with the room's id on Citra;
    /// RecordNotFound when there is none.
    /// </summary>
    GetCitraResponse GetCitraWithSectionDetailCitraSession(GetCitraRequest request);

    /// <summary>
    /// A session in one of the user's rooms, with its room and time (an empty one, RecordNotFound, when there is none).
    /// </summary>
    GetSessionRecordedRoomResponse GetSessionRecordedRoom(GetSessionRecordedRoomRequest request);

    /// <summary>
    /// The Citra server of the presented lesson's department, or null when it has none.
    /// </summary>
    GetDepartmentCitraResponse GetDepartmentCitraSettingByDepartmentId(GetDepartmentCitraRequest request);

    /// <summary>
    /// Writes the user's status on the session (viewed), adding the row on the first visit, and gives the path of
    /// the session's room on the Citra server (CitraUrl).
    /// </summary>
    GetCitraResponse CreateSectionDetailCitraActivityStatus(CreateSectionDetailCitraActivityStatusRequest request);
}
