/*
 * Identifies the meeting a user asks to enter, together with the Adobe Connect server and
 * accounts.
 */
using Framework.Base;

namespace Service.VirtualClass.Meeting.Request;

public class GetEnterVirtualClassRequest : AdobeConnectRequest
{
    public GetEnterVirtualClassRequest(BaseRequest baseRequest, int presentedLessonId, int meetingId, int sectionDetailMeetingId,
        string baseUrl, string adminUsername, string adminPassword, string userName, string password)
        : base(baseRequest, presentedLessonId, baseUrl, adminUsername, adminPassword, userName, password)
    {
        // The three ids together select the virtual class in the repository.
        MeetingId = meetingId;
        SectionDetailMeetingId = sectionDetailMeetingId;
    }

    public int MeetingId { get; set; }
    /// <summary>
    /// The constructor leaves CheckTimeBeforeEnterMeeting at 0, which allows entry only from the
    /// start itself unless a caller sets it.
    /// </summary>
    public int SectionDetailMeetingId { get; set; }

    /// <summary>
    /// Minutes before the start from which the meeting may be entered (setting GenerateTimeBeforeEnterMeeting).
    /// </summary>
    public int CheckTimeBeforeEnterMeeting { get; set; }
}
