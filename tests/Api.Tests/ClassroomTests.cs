/*
 * Integration tests for the Api's three virtual classroom services: Adobe Connect meetings,
 * Skyroom sessions and Citra rooms. ClassroomServers runs one local server per service on a free
 * port, and ClassroomTestBase.Learner writes a presented lesson, a department that points at those
 * servers, a section detail and a signed-in Student. Each test calls Learner first, adds its own
 * meeting, room or session rows, and then calls the Api through the signed-in client. The tests
 * check the JSON the Api returns, the state of the local servers (logins, permissions, room
 * members, tokens) and the activity status rows the Api writes.
 */
using System.Net;
using System.Net.Http.Json;
using System.Net.Sockets;
using System.Text.Json;
using ClassroomStandIn;
using Dapper;
using Framework.Enums;

namespace Api.Tests;

/// <summary>
/// The classroom stand-ins on free ports of this machine; each test's lesson belongs to a department whose Adobe
/// Connect, Skyroom and Citra servers are these (admin accounts standin / standin).
/// </summary>
public sealed class ClassroomServers : IDisposable
{
    /// <summary>
    /// The port is chosen once, when the fixture is built, and every test of a class that uses this
    /// fixture shares the same three servers. That is why each test gives its meeting, room or room
    /// id a value that no other test of its class uses.
    /// </summary>
    public AdobeConnectStandIn AdobeConnect { get; } = new(FreePort());
    public SkyroomStandIn Skyroom { get; } = new(FreePort());
    public CitraStandIn Citra { get; } = new(FreePort());

    /// <summary>
    /// Gets a port from the operating system: listening on port 0 makes it assign an unused
    /// loopback port, which is read back and then released for the server to bind.
    /// </summary>
    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        // The listener is stopped before the port is returned, so the server constructed with this
        // port can bind it.
        listener.Stop();
        return port;
    }

    /// <summary>
    /// Stops all three servers when the class's tests are done.
    /// </summary>
    public void Dispose()
    {
        AdobeConnect.Dispose();
        Skyroom.Dispose();
        Citra.Dispose();
    }
}

/// <summary>
/// A learner (Student on the branch and on the lesson) in a new presented lesson with one active section detail,
/// and the classes' rows of that lesson.
/// </summary>
public abstract class ClassroomTestBase(ApiFixture api, ClassroomServers servers)
{
    protected readonly ApiFixture Api = api;
    protected readonly ClassroomServers Servers = servers;
    /// <summary>
    /// These fields start at their defaults and are filled only by Learner, so every test calls
    /// Learner before it uses them, Client or the row helpers.
    /// </summary>
    protected int LessonId, SectionDetailId, UserId;
    protected string UserName;
    protected HttpClient Client;

    /// <summary>
    /// Read once, when the type is first used, so every start time in the tests is an offset from
    /// the same moment rather than from when each line runs.
    /// </summary>
    protected static readonly DateTime Now = DateTime.Now;

    /// <summary>
    /// Runs one INSERT and returns the identity of the new row.
    /// </summary>
    protected int Insert(string sql, object parameters = null)
    {
        using var connection = Api.Open();
        // SCOPE_IDENTITY is read in the same batch and on the same connection as the INSERT, so it
        // returns this statement's identity. Casting it to int lets QuerySingle<int> read it.
        return connection.QuerySingle<int>(sql + "; SELECT CAST(SCOPE_IDENTITY() AS int);", parameters);
    }

    /// <summary>
    /// Builds the data every classroom test needs, in foreign-key order: lesson, department with
    /// its three server settings, section and section detail, then the user and a client signed in
    /// as that user.
    /// </summary>
    protected void Learner()
    {
        LessonId = Insert("""
            INSERT INTO LMS.PresentedLesson (PresentedLessonTitle, TermId, BranchId, LessonId, IsLessonContentVisible, IsGlobal, ConditionType, Source, IsActive, CreateDateTime)
            VALUES ('Physics', 1, 1, 1, 1, 0, 0, 0, 1, GETDATE())
            """);
        // The department links the lesson to the classroom servers. The Api finds a lesson's Adobe
        // Connect, Skyroom and Citra addresses through the rows that reference this department.
        var departmentId = Insert("INSERT INTO Department.Department (Title, Code, BranchId, CreateDateTime) VALUES ('Classes', 'C', 1, GETDATE())");
        // One batch on one connection ties the department to the lesson and stores the base URL
        // and admin account of each of the three local servers.
        using (var connection = Api.Open())
            connection.Execute("""
                INSERT INTO Department.PresentedLessonDepartment (DepartmentId, PresentedLessonId) VALUES (@departmentId, @LessonId);
                INSERT INTO Department.DepartmentVc (DepartmentId, VirtualClassBaseUrl, VirtualClassAdminUsername, VirtualClassAdminPassword, CreateDateTime)
                VALUES (@departmentId, @adobeConnect, 'standin', 'standin', GETDATE());
                INSERT INTO Skyroom.DepartmentSkyroom (UserName, Password, ServiceUrl, DepartmentId, ServiceId, CreateDateTime)
                VALUES ('standin', 'standin', @skyroom, @departmentId, 1, GETDATE());
                INSERT INTO Bralenex.DepartmentBralenex (UserName, Password, ServiceUrl, DepartmentId, CreateDateTime)
                VALUES ('standin', 'standin', @citra, @departmentId, GETDATE());
                """, new { departmentId, LessonId, adobeConnect = Servers.AdobeConnect.Url, skyroom = Servers.Skyroom.Url, citra = Servers.Citra.Url });
        // The section is active, visible and current, and its single active, non-sample section
        // detail is the one every meeting and session below is attached to.
        var sectionId = Insert("""
            INSERT INTO LearningPath.Section (SectionTitle, IsActive, IsVisible, IsCurrent, PresentedLessonId, CreateDateTime)
            VALUES ('Week 1', 1, 1, 1, @LessonId, GETDATE())
            """, new { LessonId });
        SectionDetailId = Insert("INSERT INTO LearningPath.SectionDetail (SectionId, IsSample, IsActive, CreateDateTime) VALUES (@sectionId, 0, 1, GETDATE())", new { sectionId });
        // Ten hex digits of a new GUID give every test its own user name. The same name is used to
        // build the logins the tests expect on the classroom servers.
        UserName = "vc" + Guid.NewGuid().ToString("N")[..10];
        // The learner is a Student on branch 1 and on the new lesson.
        UserId = Api.CreateUser(UserName, ("Student", EEntityType.Branch, 1), ("Student", EEntityType.PresentedLesson, LessonId));
        Client = Api.SignedIn(UserId, UserName);
    }

    /// <summary>
    /// Sends a GET request with the signed-in learner's client and returns the response body as
    /// JSON.
    /// </summary>
    protected Task<JsonElement> Get(string url) => ApiFixture.GetJson(Client, url);

    /// <summary>
    /// Posts the body as JSON and reads the response as JSON, whatever the HTTP status.
    /// </summary>
    protected async Task<JsonElement> Post(string url, object body) =>
        await (await Client.PostAsJsonAsync(url, body)).Content.ReadFromJsonAsync<JsonElement>();

    /// <summary>
    /// Reads the Api's own status code from messageResponse, which the tests compare with
    /// EBaseMessageStatusCode values.
    /// </summary>
    protected static int StatusCode(JsonElement response) => response.GetProperty("messageResponse").GetProperty("statusCode").GetInt32();

    /// <summary>
    /// Picks the integer property name from each element of the response's array. The array is
    /// named items unless another name is given.
    /// </summary>
    protected static IEnumerable<int> Ids(JsonElement response, string name, string items = "items") =>
        response.GetProperty(items).EnumerateArray().Select(a => a.GetProperty(name).GetInt32());
}

/// <summary>MeetingController: Adobe Connect meetings.</summary>
[Collection(ApiCollection.Name)]
public class MeetingTests(ApiFixture api, ClassroomServers servers) : ClassroomTestBase(api, servers), IClassFixture<ClassroomServers>
{
    /// <summary>A meeting (its SCO id on Adobe Connect) with one session, the learner its participant; (section's meeting, session).</summary>
    private (int SectionDetailMeetingId, int SessionId) Meeting(string scoId, DateTime start, int duration, int lessonId = 0, int userId = 0)
    {
        // A lessonId or userId of 0 means the learner's own lesson or the learner. Tests pass
        // other values to build a meeting the learner does not belong to.
        var groupId = Insert("INSERT INTO VirtualClass.MeetingGroup (Title, PresentedLessonId, CreateDateTime) VALUES ('Group', @lessonId, GETDATE())",
            new { lessonId = lessonId == 0 ? LessonId : lessonId });
        // PrincipalId holds the meeting's SCO id. The url is built from it, so SCO 83 gives
        // /class83/, the path the entering test expects after the server URL.
        var meetingId = Insert("""
            INSERT INTO VirtualClass.Meeting (Title, Url, PrincipalId, Capacity, MeetingGroupId, CreateDateTime)
            VALUES ('Class', @url, @scoId, 50, @groupId, GETDATE())
            """, new { url = $"/class{scoId}/", scoId, groupId });
        // Makes the given user a participant of the meeting with role type 1.
        Insert("INSERT INTO VirtualClass.MeetingParticipant (MeetingId, UserId, MeetingRoleType, CreateDateTime) VALUES (@meetingId, @userId, 1, GETDATE())",
            new { meetingId, userId = userId == 0 ? UserId : userId });
        // The section detail meeting always hangs off the learner's section detail, even when the
        // group belongs to another lesson.
        var sectionDetailMeetingId = Insert("INSERT INTO LearningPath.SectionDetailMeeting (Title, SectionDetailId, CreateDateTime) VALUES ('Lecture', @SectionDetailId, GETDATE())",
            new { SectionDetailId });
        // The session ties the section detail meeting to the meeting and gives it its start and
        // its duration in minutes.
        var sessionId = Insert("""
            INSERT INTO LearningPath.SectionDetailMeetingSession (Duration, SectionDetailMeetingId, MeetingId, StartDate, CreateDateTime)
            VALUES (@duration, @sectionDetailMeetingId, @meetingId, @start, GETDATE())
            """, new { duration, sectionDetailMeetingId, meetingId, start });
        // The section detail meeting id is what GetEnterVirtualClass takes. The session id is what
        // the lists and the recording calls return or take.
        return (sectionDetailMeetingId, sessionId);
    }

    /// <summary>
    /// The login the test expects the Api to use for this learner on Adobe Connect.
    /// </summary>
    private string Login => "lms_" + UserName;

    private Task<JsonElement> Enter(int sectionDetailMeetingId) =>
        Get($"/api/Meeting/GetEnterVirtualClass?presentedLessonId={LessonId}&sectionDetailMeetingId={sectionDetailMeetingId}");

    [Fact]
    public async Task The_learners_current_and_past_meetings_are_listed()
    {
        Learner();
        // Started 10 minutes ago and lasting 60 minutes, so it is still running. The second
        // meeting started 3 hours ago and ended 2 hours ago.
        var current = Meeting("81", Now.AddMinutes(-10), 60).SessionId;
        var past = Meeting("82", Now.AddHours(-3), 60).SessionId;

        // Only the count is checked: one widget item out of the learner's two meetings.
        Assert.Single((await Get("/api/Meeting/GetMeetingWidget")).GetProperty("items").EnumerateArray());
        // The current list must hold the running session only, and the past list only the session
        // that has ended.
        Assert.Equal(new[] { current }, Ids(await Post("/api/Meeting/FetchCurrentMeetingList", new { }), "sectionDetailMeetingSessionId"));
        Assert.Equal(new[] { past }, Ids(await Post("/api/Meeting/FetchPastMeetingList", new { }), "sectionDetailMeetingSessionId"));
    }

    [Fact]
    public async Task Entering_a_meeting_signs_the_learner_in_on_Adobe_Connect_with_his_role()
    {
        Learner();
        var response = await Enter(Meeting("83", Now.AddMinutes(-10), 60).SectionDetailMeetingId);

        Assert.True(response.GetProperty("messageResponse").GetProperty("success").GetBoolean());
        var url = response.GetProperty("virtualClassUrl").GetString();
        // The URL is the server address, the meeting's path and a session parameter, so it must
        // point at this test's local server and at meeting 83.
        Assert.StartsWith(Servers.AdobeConnect.Url + "/class83/?session=", url);
        // The text after session= is a session of the local server, and that session must belong
        // to the learner's login.
        Assert.Equal(Login, Servers.AdobeConnect.SessionLogin(url.Split("session=")[1]));
        // Entering must also grant the learner's login the view permission on SCO 83.
        Assert.Equal("view", Servers.AdobeConnect.Permission("83", Login));
    }

    [Fact]
    public async Task Recordings_of_the_lesson_and_of_one_session_are_listed_with_links_that_sign_the_learner_in()
    {
        Learner();
        var start = Now.AddDays(-1);
        var session = Meeting("84", start, 60).SessionId;
        // This recording runs from 5 minutes before the session's start to 50 minutes after it, so
        // it overlaps the session. The next one ends 4 hours before the start.
        var inSession = Servers.AdobeConnect.AddRecording("84", "Lecture", start.AddMinutes(-5), start.AddMinutes(50));
        var earlier = Servers.AdobeConnect.AddRecording("84", "Rehearsal", start.AddHours(-5), start.AddHours(-4));

        var lesson = await Get($"/api/Meeting/GetPresentedLessonRecordClass?presentedLessonId={LessonId}");
        // The lesson's list holds both recordings of the meeting in this order. Only the
        // overlapping one is expected for the session.
        Assert.Equal(new[] { inSession, earlier }, lesson.GetProperty("items").EnumerateArray().Select(a => a.GetProperty("scoId").GetString()));
        var recorded = await Get($"/api/Meeting/GetRecordedMeetingSession?presentedLessonId={LessonId}&sectionDetailMeetingSessionId={session}");
        var recording = Assert.Single(recorded.GetProperty("items").EnumerateArray());
        // Worked duration: from start minus 5 minutes to start plus 50 minutes is 55 minutes.
        Assert.Equal(55, recording.GetProperty("duration").GetInt32());
        var url = recording.GetProperty("url").GetString();
        // A recording link is the server URL, p and the recording's SCO id, followed by a session
        // parameter for the learner, who is also given view permission on the recording.
        Assert.StartsWith($"{Servers.AdobeConnect.Url}/p{inSession}/?session=", url);
        Assert.Equal(Login, Servers.AdobeConnect.SessionLogin(url.Split("session=")[1]));
        Assert.Equal("view", Servers.AdobeConnect.Permission(inSession, Login));
    }

    [Fact]
    public async Task A_meeting_is_entered_from_the_set_minutes_before_its_start_to_its_end_by_its_participants_only()
    {
        Learner();
        // A meeting that starts in 10 minutes can already be entered, one that starts in 20
        // cannot, and one that ended an hour ago is over. The configured lead time must therefore
        // lie between 10 and 20 minutes for the test to pass.
        Assert.True((await Enter(Meeting("85", Now.AddMinutes(10), 60).SectionDetailMeetingId)).GetProperty("messageResponse").GetProperty("success").GetBoolean());
        Assert.Equal((int)EBaseMessageStatusCode.MeetingNotStarted, StatusCode(await Enter(Meeting("86", Now.AddMinutes(20), 60).SectionDetailMeetingId)));
        Assert.Equal((int)EBaseMessageStatusCode.TheMeetingIsOver, StatusCode(await Enter(Meeting("87", Now.AddHours(-2), 60).SectionDetailMeetingId)));
        // A refused entry must leave no permission for the learner on meeting 86.
        Assert.Null(Servers.AdobeConnect.Permission("86", Login));

        // A second lesson, without a title, that the learner has no role on.
        var otherLesson = Insert("INSERT INTO LMS.PresentedLesson (TermId, BranchId, LessonId, IsLessonContentVisible, IsGlobal, ConditionType, Source, IsActive, CreateDateTime) VALUES (1, 1, 1, 1, 0, 0, 0, 1, GETDATE())");
        // Meeting 88 is running now, but its group is in the other lesson and its only participant
        // is a new user. Its section detail meeting still sits under the learner's section detail.
        var others = Meeting("88", Now, 60, otherLesson, Api.CreateUser("vc" + Guid.NewGuid().ToString("N")[..10]));
        // Entering through the learner's lesson must fail with this status, and asking for the
        // other meeting's recordings must find nothing.
        Assert.Equal((int)EBaseMessageStatusCode.SectionDetailMeetingIdButNotPresentedLessonId, StatusCode(await Enter(others.SectionDetailMeetingId)));
        Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound,
            StatusCode(await Get($"/api/Meeting/GetRecordedMeetingSession?presentedLessonId={LessonId}&sectionDetailMeetingSessionId={others.SessionId}")));
    }
}

/// <summary>SkyRoomController: Skyroom sessions.</summary>
[Collection(ApiCollection.Name)]
public class SkyRoomTests(ApiFixture api, ClassroomServers servers) : ClassroomTestBase(api, servers), IClassFixture<ClassroomServers>
{
    /// <summary>A room of the lesson (its name on Skyroom) with one session, the learner its participant; the session.</summary>
    private int Session(string room, DateTime start, int duration, int lessonId = 0, int userId = 0)
    {
        // EntityType 2 together with EntityId makes the room belong to the lesson. Url holds the
        // room's name on Skyroom, which the Api later looks up on the server.
        var skyroomId = Insert("""
            INSERT INTO Skyroom.Skyroom (Title, Url, IsAllowedToGuestLogin, IsOPLoginFirst, EntityId, EntityType, CreateDateTime)
            VALUES ('Room', @room, 0, 0, @lessonId, 2, GETDATE())
            """, new { room, lessonId = lessonId == 0 ? LessonId : lessonId });
        // A participant row with role type 1 for the learner, or for the user given.
        Insert("INSERT INTO Skyroom.SkyroomParticipant (SkyroomRoleType, SkyroomId, UserId, CreateDateTime) VALUES (1, @skyroomId, @userId, GETDATE())",
            new { skyroomId, userId = userId == 0 ? UserId : userId });
        // The session sits under the learner's section detail and starts at the given time for the
        // given number of minutes.
        return Insert("""
            INSERT INTO Skyroom.SectionDetailSkyroomSession (StartDate, Duration, Title, SectionDetailId, SkyroomId, CreateDateTime)
            VALUES (@start, @duration, 'Lecture', @SectionDetailId, @skyroomId, GETDATE())
            """, new { start, duration, SectionDetailId, skyroomId });
    }

    /// <summary>
    /// Reads the status the Api wrote for the learner's view of the session.
    /// </summary>
    private int ActivityStatus(int session)
    {
        using var connection = Api.Open();
        // QuerySingleOrDefault<int> returns 0 when no viewed row exists, so 0 means the Api wrote
        // nothing.
        return connection.QuerySingleOrDefault<int>("SELECT Status FROM Skyroom.SectionDetailSkyroomActivityStatus WHERE SectionDetailSkyroomSessionId = @session AND UserId = @UserId AND IsViewed = 1",
            new { session, UserId });
    }

    [Fact]
    public async Task The_learners_current_and_past_sessions_are_listed()
    {
        Learner();
        // Same time layout as the meeting list test: one session still running, one that ended two
        // hours ago.
        var current = Session("physics-a", Now.AddMinutes(-10), 60);
        var past = Session("physics-b", Now.AddHours(-3), 60);

        // The widget and the current list must both hold only the running session, and the past
        // list only the ended one.
        Assert.Equal(new[] { current }, Ids(await Get("/api/SkyRoom/GetSkyRoomWidget"), "sectionDetailSkyroomSessionId"));
        Assert.Equal(new[] { current }, Ids(await Post("/api/SkyRoom/FetchCurrentSkyRoomList", new { }), "sectionDetailSkyroomSessionId"));
        Assert.Equal(new[] { past }, Ids(await Post("/api/SkyRoom/FetchPastSkyRoomList", new { }), "sectionDetailSkyroomSessionId"));
    }

    [Fact]
    public async Task Entering_a_session_gets_a_login_link_from_Skyroom_and_writes_the_learners_status()
    {
        Learner();
        var session = Session("physics-c", Now, 60);
        // Room and user must exist on the local Skyroom server before entering, because the login
        // URL carries their ids on that server.
        var roomId = Servers.Skyroom.AddRoom("physics-c");
        var skyroomUserId = Servers.Skyroom.AddUser("lms_" + UserName);

        var detail = await Get($"/api/SkyRoom/GetSkyroomDetail?sectionDetailSkyroomSessionId={session}&presentedLessonId={LessonId}");
        Assert.Equal((int)EBaseMessageStatusCode.OperationSuccess, StatusCode(detail));
        Assert.Equal("physics-c", detail.GetProperty("skyroom").GetProperty("skyRoomUrl").GetString());
        var entered = await Get($"/api/SkyRoom/EnterSkyroom?sectionDetailSkyroomSessionId={session}&presentedLessonId={LessonId}&skyroomUrl=physics-c");
        // The whole login URL is checked, including the server's room and user ids, the learner's
        // nickname and the fixed access, concurrent, language and ttl parameters.
        Assert.Equal($"{Servers.Skyroom.Url}/login?room_id={roomId}&user_id={skyroomUserId}&nickname={UserName}%20Test&access=1&concurrent=1&language=fa&ttl=3600",
            entered.GetProperty("skyroom").GetProperty("skyroomLoginUrl").GetString());
        // Entering must record that the learner has started the session.
        Assert.Equal((int)EActivityStatus.Started, ActivityStatus(session));
    }

    [Fact]
    public async Task A_session_of_a_room_the_learner_is_not_in_is_not_found()
    {
        Learner();
        // A session of a room whose only participant is a new user. The room and the learner exist
        // on Skyroom, so only the participant check can refuse the learner.
        var others = Session("physics-d", Now, 60, userId: Api.CreateUser("vc" + Guid.NewGuid().ToString("N")[..10]));
        Servers.Skyroom.AddRoom("physics-d");
        Servers.Skyroom.AddUser("lms_" + UserName);

        Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound,
            StatusCode(await Get($"/api/SkyRoom/GetSkyroomDetail?sectionDetailSkyroomSessionId={others}&presentedLessonId={LessonId}")));
        Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound,
            StatusCode(await Get($"/api/SkyRoom/EnterSkyroom?sectionDetailSkyroomSessionId={others}&presentedLessonId={LessonId}&skyroomUrl=physics-d")));
        // No status row may be written for a refused session.
        Assert.Equal(0, ActivityStatus(others));
    }
}

/// <summary>CitraController: Citra rooms (Bralenex in the database).</summary>
[Collection(ApiCollection.Name)]
public class CitraTests(ApiFixture api, ClassroomServers servers) : ClassroomTestBase(api, servers), IClassFixture<ClassroomServers>
{
    /// <summary>A room of the lesson (its id on Citra) with one session, the learner its participant; the session.</summary>
    private int Session(int roomId, DateTime start, int duration, int userId = 0)
    {
        // EntityType 2 with the lesson's id makes the room the lesson's. RoomId is the room's id
        // on Citra and Url is rooms/ followed by that id, the path the entry link is expected to
        // use.
        var bralenexId = Insert("""
            INSERT INTO Bralenex.Bralenex (Title, Url, RoomId, IsAllowedToGuestLogin, IsAutoRecord, UserCount, EntityId, EntityType, CreateDateTime)
            VALUES ('Room', @url, @roomId, 0, 1, 0, @LessonId, 2, GETDATE())
            """, new { url = $"rooms/{roomId}", roomId, LessonId });
        // Adds the learner, or the user given, as a participant with role type 0.
        Insert("INSERT INTO Bralenex.BralenexParticipant (BralenexRoleType, BralenexId, UserId, CreateDateTime) VALUES (0, @bralenexId, @userId, GETDATE())",
            new { bralenexId, userId = userId == 0 ? UserId : userId });
        return Insert("""
            INSERT INTO Bralenex.SectionDetailBralenexSession (StartDate, Duration, Title, SectionDetailId, BralenexId, CreateDateTime)
            VALUES (@start, @duration, 'Lecture', @SectionDetailId, @bralenexId, GETDATE())
            """, new { start, duration, SectionDetailId, bralenexId });
    }

    /// <summary>
    /// The user name the test expects the Api to give the learner on Citra.
    /// </summary>
    private string CitraUser => "standin" + UserName;

    private Task<JsonElement> Detail(int session) => Get($"/api/Citra/GetCitraDetail?sectionDetailCitraSessionId={session}&presentedLessonId={LessonId}");

    [Fact]
    public async Task The_learners_current_and_past_sessions_are_listed()
    {
        Learner();
        // Room 91 is running and room 92 ended two hours ago. The id field name in these responses
        // is sectionDetailBralenexSessionId.
        var current = Session(91, Now.AddMinutes(-10), 60);
        var past = Session(92, Now.AddHours(-3), 60);

        Assert.Equal(new[] { current }, Ids(await Get("/api/Citra/GetCitraWidget"), "sectionDetailBralenexSessionId"));
        Assert.Equal(new[] { current }, Ids(await Post("/api/Citra/FetchCurrentCitraList", new { }), "sectionDetailBralenexSessionId"));
        Assert.Equal(new[] { past }, Ids(await Post("/api/Citra/FetchPastCitraList", new { }), "sectionDetailBralenexSessionId"));
    }

    [Fact]
    public async Task The_detail_puts_the_learner_in_the_room_and_entering_signs_him_in_and_writes_his_status()
    {
        Learner();
        var session = Session(93, Now, 60);

        var detail = await Detail(session);
        // Asking for the detail returns the room's Citra id and, as a side effect, must put the
        // learner's Citra user into room 93.
        Assert.Equal(93, detail.GetProperty("citra").GetProperty("roomId").GetInt32());
        Assert.True(Servers.Citra.IsInRoom(93, CitraUser));
        var url = (await Get($"/api/Citra/EnterCitra?presentedLessonId={LessonId}&sectionDetailCitraSessionId={session}")).GetProperty("citraUrl").GetString();
        // The entry link is the room's path on the local server with a token. The token must
        // belong to the learner's Citra user, and an IsEnteredTo status row must exist for the
        // learner.
        Assert.StartsWith($"{Servers.Citra.Url}/rooms/93?token=", url);
        Assert.Equal(CitraUser, Servers.Citra.TokenUser(url.Split("token=")[1]));
        using var connection = Api.Open();
        Assert.Equal((int)EActivityStatus.IsEnteredTo, connection.QuerySingle<int>(
            "SELECT Status FROM Bralenex.SectionDetailBralenexActivityStatus WHERE SectionDetailBralenexSessionId = @session AND UserId = @UserId", new { session, UserId }));
    }

    [Fact]
    public async Task Entering_before_the_detail_made_the_learners_citra_account_still_answers()
    {
        Learner();
        // Enter is called without first asking for the detail.
        var entered = await Get($"/api/Citra/EnterCitra?presentedLessonId={LessonId}&sectionDetailCitraSessionId={Session(96, Now, 60)}");
        Assert.Equal((int)EBaseMessageStatusCode.Success, StatusCode(entered));
        // Exact equality: the call still reports success, but nothing follows token=, so the link
        // carries no token.
        Assert.Equal($"{Servers.Citra.Url}/rooms/96?token=", entered.GetProperty("citraUrl").GetString());
    }

    [Fact]
    public async Task Recordings_made_in_the_sessions_are_listed_and_linked()
    {
        Learner();
        var start = Now.AddDays(-1);
        var session = Session(94, start, 60);
        // This recording runs from 5 to 55 minutes after the session's start, and a second one
        // ends 4 hours before it. Only the first is expected in either list.
        var inSession = Servers.Citra.AddRecording(94, "Lecture", start.AddMinutes(5), start.AddMinutes(55));
        Servers.Citra.AddRecording(94, "Rehearsal", start.AddHours(-5), start.AddHours(-4));

        // The lesson's recordings are read from the array named citraRecorded, by their id
        // property.
        Assert.Equal(new[] { inSession }, Ids(await Get($"/api/Citra/GetPresentedLessonRecordedRoom?presentedLessonId={LessonId}"), "id", "citraRecorded"));
        var recorded = await Get($"/api/Citra/GetSessionRecordedRoom?presentedLessonId={LessonId}&sectionDetailCitraSessionId={session}");
        Assert.Equal("Lecture", recorded.GetProperty("sessionTitle").GetString());
        // Worked duration: from start plus 5 minutes to start plus 55 minutes is 50 minutes.
        Assert.Equal(50, Assert.Single(recorded.GetProperty("citraRecorded").EnumerateArray()).GetProperty("duration").GetInt32());
        // The detail is asked for first, as in the entering test, so the learner's Citra user
        // exists before the link is requested. The link then carries a token for that user.
        await Detail(session);
        var link = (await Get($"/api/Citra/GetCitraRecordedLink?presentedLessonId={LessonId}&citraRecordedId={inSession}")).GetProperty("citraUrl").GetString();
        Assert.StartsWith($"{Servers.Citra.Url}/records?file={inSession}&token=", link);
        Assert.Equal(CitraUser, Servers.Citra.TokenUser(link.Split("token=")[1]));
    }

    [Fact]
    public async Task A_session_of_a_room_the_learner_is_not_in_is_neither_shown_nor_entered()
    {
        Learner();
        // Room 95's only participant is another new user, and a recording exists inside its
        // session from yesterday.
        var others = Session(95, Now.AddDays(-1), 60, Api.CreateUser("vc" + Guid.NewGuid().ToString("N")[..10]));
        Servers.Citra.AddRecording(95, "Lecture", Now.AddDays(-1).AddMinutes(5), Now.AddDays(-1).AddMinutes(55));

        Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound, StatusCode(await Detail(others)));
        // A request to the controller's route with no action must answer HTTP 404.
        Assert.Equal(HttpStatusCode.NotFound, (await Client.GetAsync($"/api/Citra?presentedLessonId={LessonId}")).StatusCode);
        // Being refused the detail must leave the learner out of the room on Citra.
        Assert.False(Servers.Citra.IsInRoom(95, CitraUser));
        // Entering the other user's session returns a null link instead of an error status.
        Assert.Equal(JsonValueKind.Null,
            (await Get($"/api/Citra/EnterCitra?presentedLessonId={LessonId}&sectionDetailCitraSessionId={others}")).GetProperty("citraUrl").ValueKind);
        // The recording lies inside the session's time, yet it must not be listed for a learner
        // outside the room.
        Assert.Empty((await Get($"/api/Citra/GetSessionRecordedRoom?presentedLessonId={LessonId}&sectionDetailCitraSessionId={others}")).GetProperty("citraRecorded").EnumerateArray());
    }
}
