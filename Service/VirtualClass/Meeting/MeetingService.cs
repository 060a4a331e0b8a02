/*
 * Answers the virtual-class requests by combining repository queries with calls to the Adobe
 * Connect server. The three list methods and FindMeetingIdAndPresentedLessonId only read the
 * repository. GetEnterVirtualClass first checks that the meeting may be entered now, then logs in
 * with the admin account and gets a session for the user carrying the permission of his meeting
 * role. Both recording methods go through Recordings, which collects the recordings of the given
 * meetings and gives the user view permission on them. Each method creates its own Adobe Connect
 * client and disposes it before returning.
 */
using Data.UnitOfWork;
using Data.VirtualClass.Meeting.Dtos;
using Framework.Base;
using Framework.Enums;
using Service.VirtualClass.Meeting.Dtos;
using Service.VirtualClass.Meeting.Request;
using Service.VirtualClass.Meeting.Response;

namespace Service.VirtualClass.Meeting;

public class MeetingService : BaseService, IMeetingService
{
    /// <summary>
    /// Adobe Connect's permission for each MeetingParticipant.MeetingRoleType (Participant 1 … Remove 5).
    /// </summary>
    private static readonly string[] Permissions = { "view", "view", "mini-host", "host", "denied", "remove" };

    public MeetingService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    /// <summary>
    /// A null result from the repository becomes an empty list, so Items is never null.
    /// </summary>
    public ListResponse<MeetingWidgetItemDto> GetMeetingWidget(GetMeetingWidgetRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = UnitOfWork.MeetingRepository.GetMeetingWidget(request.BranchId, request.CurrentUser.UserId)?.ToList() ?? new()
    };

    public ListResponse<FetchPastMeetingListItemDto> FetchPastMeetingList(FetchPastMeetingListRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = UnitOfWork.MeetingRepository.FetchPastMeetingList(request.BranchId, request.CurrentUser.UserId, request.CollectionHelper) ?? new()
    };

    public ListResponse<FetchCurrentMeetingListItemDto> FetchCurrentMeetingList(FetchCurrentMeetingListRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = UnitOfWork.MeetingRepository.FetchCurrentMeetingList(request.BranchId, request.CurrentUser.UserId, request.CollectionHelper) ?? new()
    };

    public (int meetingId, int presentedLessonId) FindMeetingIdAndPresentedLessonId(int sectionDetailMeetingId, int userId) =>
        UnitOfWork.MeetingRepository.FindMeetingIdAndPresentedLessonId(sectionDetailMeetingId, userId);

    public GetEnterVirtualClassResponse GetEnterVirtualClass(GetEnterVirtualClassRequest request)
    {
        // The repository picks the virtual class from the presented lesson, meeting and section
        // meeting ids together; null means no match.
        var virtualClass = UnitOfWork.MeetingRepository.GetEnterVirtualClass(request.PresentedLessonId, request.MeetingId, request.SectionDetailMeetingId);
        var now = DateTime.Now;
        // The checks run in this order, so a missing record is reported before the active flag is
        // read. For example, with StartDate 10:00 and CheckTimeBeforeEnterMeeting 15, calling at
        // 9:40 gives MeetingNotStarted, calling at 9:50 gives Success, and calling after EndDate
        // gives TheMeetingIsOver.
        var statusCode = virtualClass == null ? EBaseMessageStatusCode.RecordNotFound
            : !virtualClass.IsActive ? EBaseMessageStatusCode.AccessDenied
            : now < virtualClass.StartDate.AddMinutes(-request.CheckTimeBeforeEnterMeeting) ? EBaseMessageStatusCode.MeetingNotStarted
            : now > virtualClass.EndDate ? EBaseMessageStatusCode.TheMeetingIsOver
            : EBaseMessageStatusCode.Success;
        if (statusCode != EBaseMessageStatusCode.Success)
        {
            // On any failure VirtualClass and VirtualClassUrl stay null, and no Adobe Connect call
            // is made.
            return new GetEnterVirtualClassResponse { MessageResponse = GenerateMessageResponse(request, statusCode) };
        }

        // The lookup uses the MeetingId of the record found, not request.MeetingId. A user with no
        // participant row gets role 1.
        var participant = UnitOfWork.MeetingParticipantRepository.Get("where MeetingId=@MeetingId and UserId=@UserId",
            new { virtualClass.MeetingId, request.CurrentUser.UserId });
        using var adobeConnect = new AdobeConnectClient(request.BaseUrl);
        var adminSession = adobeConnect.Login(request.AdminUsername, request.AdminPassword);
        // The role indexes Permissions. A missing participant gives index 1, which is "view", and
        // role 3 gives "host". The user is signed in on the meeting's principal id.
        var userSession = adobeConnect.UserSession(adminSession, request, Permissions[participant?.MeetingRoleType ?? 1], virtualClass.PrincipalId);
        // A null user session is reported as ConnectionLost. Otherwise the meeting URL is rebuilt
        // with the user's session so that the link signs him in.
        return userSession == null
            ? new GetEnterVirtualClassResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.ConnectionLost) }
            : new GetEnterVirtualClassResponse
            {
                MessageResponse = GenerateMessageResponse(request),
                VirtualClass = virtualClass,
                VirtualClassUrl = adobeConnect.Url(virtualClass.MeetingUrl, userSession)
            };
    }

    /// <summary>
    /// Every meeting of the lesson is included and the filter accepts every recording. A null list
    /// of principal ids becomes empty.
    /// </summary>
    public ListResponse<RecordedMeetingDto> GetPresentedLessonRecordClass(GetPresentedLessonRecordClassRequest request) =>
        Recordings(request, new ListResponse<RecordedMeetingDto>(),
            UnitOfWork.MeetingRepository.GetPrincipalIdPresentedLesson(request.PresentedLessonId) ?? Enumerable.Empty<string>(), _ => true);

    public GetRecordedMeetingSessionResponse GetRecordedMeetingSession(GetRecordedMeetingSessionRequest request)
    {
        var session = UnitOfWork.MeetingRepository.GetRecordedMeetingSession(request.PresentedLessonId, request.SectionDetailMeetingSessionId);
        if (session == null)
        {
            // When the session is not found, only the requested PresentedLessonId is echoed back;
            // the titles and Items stay unset.
            return new GetRecordedMeetingSessionResponse
            {
                MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound),
                PresentedLessonId = request.PresentedLessonId
            };
        }

        // The session window runs from the early-entry margin before the start to the start plus
        // Duration minutes. For example, start 14:00, CheckTimeBeforeEnterMeeting 15 and Duration
        // 90 give 13:45 to 15:30, with both ends included.
        var from = session.StartDate.AddMinutes(-request.CheckTimeBeforeEnterMeeting);
        var to = session.StartDate.AddMinutes(session.Duration);
        // The titles are set before Recordings runs, so they stay on the response even when it
        // reports ConnectionLost. Only DateBegin is tested, so a recording begun at 15:29 counts
        // even if it ends later.
        return Recordings(request, new GetRecordedMeetingSessionResponse
        {
            PresentedLessonId = session.PresentedLessonId,
            PresentedLessonTitle = session.PresentedLessonTitle,
            SectionDetailMeetingTitle = session.SectionDetailMeetingTitle
        }, new[] { session.PrincipalId }, recording => recording.DateBegin >= from && recording.DateBegin <= to);
    }

    /// <summary>
    /// Fills the response with the meetings' recordings that pass the filter, each with a link that signs the user in;
    /// the user gets the view permission on them.
    /// </summary>
    private T Recordings<T>(AdobeConnectRequest request, T response, IEnumerable<string> meetingScoIds, Func<RecordedMeetingDto, bool> filter)
        where T : ListResponse<RecordedMeetingDto>
    {
        // The generic T lets the plain list response and the session response share this code. The
        // caller's object is filled in and returned as its own type.
        using var adobeConnect = new AdobeConnectClient(request.BaseUrl);
        var adminSession = adobeConnect.Login(request.AdminUsername, request.AdminPassword);
        // Recordings from all the meetings are merged into one list, and the filter runs before
        // permission is granted. That way the user gets view permission only on the recordings he
        // is shown.
        var recordings = meetingScoIds.SelectMany(scoId => adobeConnect.Recordings(adminSession, scoId)).Where(filter).ToList();
        // One user session covers every kept recording.
        var userSession = adobeConnect.UserSession(adminSession, request, "view", recordings.Select(a => a.ScoId).ToArray());
        if (userSession == null)
        {
            // On ConnectionLost, Items is not assigned.
            response.MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.ConnectionLost);
            return response;
        }

        // This runs only after a user session exists, because each recording's link is rebuilt
        // from it to sign the user in.
        recordings.ForEach(a => a.Url = adobeConnect.Url(a.Url, userSession));
        response.MessageResponse = GenerateMessageResponse(request);
        response.Items = recordings;
        return response;
    }
}
