/*
 * Identifies one session of a presented lesson, plus the early margin used to match recordings to
 * it.
 */
using Framework.Base;

namespace Service.VirtualClass.Meeting.Request;

public class GetRecordedMeetingSessionRequest : AdobeConnectRequest
{
    public GetRecordedMeetingSessionRequest(BaseRequest baseRequest, int presentedLessonId, int sectionDetailMeetingSessionId,
        string baseUrl, string adminUsername, string adminPassword, string userName, string password, int checkTimeBeforeEnterMeeting)
        : base(baseRequest, presentedLessonId, baseUrl, adminUsername, adminPassword, userName, password)
    {
        SectionDetailMeetingSessionId = sectionDetailMeetingSessionId;
        // The constructor sets the margin. For example, 15 lets a recording begun at 13:45 count
        // for a session starting at 14:00.
        CheckTimeBeforeEnterMeeting = checkTimeBeforeEnterMeeting;
    }

    public int SectionDetailMeetingSessionId { get; set; }

    /// <summary>
    /// Minutes before the session's start from which a recording counts as the session's.
    /// </summary>
    public int CheckTimeBeforeEnterMeeting { get; set; }
}
