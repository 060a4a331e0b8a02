using Data.VirtualClass.Meeting.Dtos;
using Service.VirtualClass.Meeting.Dtos;
using Service.VirtualClass.Meeting.Request;
using Service.VirtualClass.Meeting.Response;

namespace Service.VirtualClass.Meeting;

/// <summary>
/// The Adobe Connect meetings (virtual classes) of the presented lessons, for a user taking part in them. The Adobe
/// Connect server, its admin account and the user's account on it come in the requests.
/// </summary>
public interface IMeetingService
{
    /// <summary>
    /// The user's meeting sessions in the branch that have not ended, the soonest ending first (at most 10).
    /// </summary>
    ListResponse<MeetingWidgetItemDto> GetMeetingWidget(GetMeetingWidgetRequest request);

    /// <summary>
    /// A page of the user's meeting sessions that have ended.
    /// </summary>
    ListResponse<FetchPastMeetingListItemDto> FetchPastMeetingList(FetchPastMeetingListRequest request);

    /// <summary>
    /// A page of the user's meeting sessions that have not ended.
    /// </summary>
    ListResponse<FetchCurrentMeetingListItemDto> FetchCurrentMeetingList(FetchCurrentMeetingListRequest request);

    /// <summary>
    /// The meeting and presented lesson of a section's meeting the user takes part in; (0, 0) when there is none.
    /// </summary>
    (int meetingId, int presentedLessonId) FindMeetingIdAndPresentedLessonId(int sectionDetailMeetingId, int userId);

    /// <summary>
    /// The link that takes the user into the meeting: from CheckTimeBeforeEnterMeeting minutes before its start until
    /// its end, when its section is active. The user's Adobe Connect account is made when missing and given the
    /// permission of his role in the meeting.
    /// </summary>
    GetEnterVirtualClassResponse GetEnterVirtualClass(GetEnterVirtualClassRequest request);

    /// <summary>
    /// The recordings of the presented lesson's meetings, with links for the user.
    /// </summary>
    ListResponse<RecordedMeetingDto> GetPresentedLessonRecordClass(GetPresentedLessonRecordClassRequest request);

    /// <summary>
    /// The recordings of one session of the presented lesson: those begun from CheckTimeBeforeEnterMeeting minutes
    /// before its start until its end.
    /// </summary>
    GetRecordedMeetingSessionResponse GetRecordedMeetingSession(GetRecordedMeetingSessionRequest request);
}
