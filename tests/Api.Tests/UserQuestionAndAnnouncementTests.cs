/*
 * Checks that user questions are owned by their writer, and that announcements reach a user until
 * closed unless they are permanent. Users come from the User helper, questions and closings go
 * through the API, and answers and announcements are inserted by SQL. Replies are reduced to ids,
 * texts or subjects so that whole lists can be compared.
 */
using Dapper;
using Framework.Enums;
using static Api.Tests.CommunicationData;

namespace Api.Tests;

/// <summary>A user's questions (UserQuestionController) and announcements (Announcement and ClosedAnnouncement controllers).</summary>
[Collection(ApiCollection.Name)]
public class UserQuestionAndAnnouncementTests(ApiFixture api)
{
    [Fact]
    public async Task A_users_questions_are_created_listed_updated_and_deleted_by_him_only()
    {
        var (writerId, writer) = User(api, "Student");
        var other = User(api, "Student").Client;
        // Reduces the listing to (id, text) pairs; qusetionId is the field name the reply uses.
        var questions = async (HttpClient client) => Items(await ApiFixture.GetJson(client, "/api/UserQuestion/GetUserQuestionList"))
            .Select(a => (a.GetProperty("qusetionId").GetInt32(), a.GetProperty("questionText").GetString())).ToArray();

        var id = (await Post(writer, "/api/UserQuestion/Create", new { questionText = "How?" })).GetProperty("id").GetInt32();
        Assert.Equal(new[] { (id, "How?") }, await questions(writer));
        // A second student sees none of the writer's questions.
        Assert.Empty(await questions(other));

        var change = new { questionText = "Why?", userQuestionId = id };
        // Another user's update is answered RecordNotFound, the same answer as for a missing
        // question.
        Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound, Status(await Post(other, "/api/UserQuestion/Update", change)));
        Assert.Equal((int)EBaseMessageStatusCode.Success, Status(await Post(writer, "/api/UserQuestion/Update", change)));
        Assert.Equal(new[] { (id, "Why?") }, await questions(writer));

        // An answer is attached before the delete; the final count of 0 shows the answer is
        // removed with its question.
        using (var connection = api.Open())
            connection.Execute("INSERT INTO QA.QuestionAnswer (Answer, UserCreatorId, UserQuestionId, CreateDateTime) VALUES ('Because', @writerId, @id, GETDATE())",
                new { writerId, id });
        Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound, Status(await Post(other, "/api/UserQuestion/Delete", new { userQuestionId = id })));
        Assert.Equal((int)EBaseMessageStatusCode.Success, Status(await Post(writer, "/api/UserQuestion/Delete", new { userQuestionId = id })));
        Assert.Empty(await questions(writer));
        using (var connection = api.Open())
            Assert.Equal(0, connection.QuerySingle<int>("SELECT COUNT(*) FROM QA.QuestionAnswer WHERE UserQuestionId = @id", new { id }));
    }

    [Fact]
    public async Task A_user_sees_the_announcements_for_him_until_he_closes_them_unless_permanent()
    {
        // A unique tag is appended to every subject so announcements from other tests are filtered
        // out; the tag is stripped again before comparing.
        var tag = Guid.NewGuid().ToString("N");
        // Inserts an announcement for branch 1 and returns its new id. With a null role the
        // subquery finds no row, since Name = NULL matches nothing, so RoleId is left NULL.
        int Announce(string subject, bool permanent = false, string role = null)
        {
            using var connection = api.Open();
            return connection.QuerySingle<int>("""
                INSERT INTO Announcement.Announcement (Subject, Body, Type, IsPermanentDisplay, EntityType, EntityId, RoleId, CreateDateTime)
                VALUES (@subject, 'Body', 1, @permanent, 1, 1, (SELECT RoleId FROM Membership.Role WHERE Name = @role AND BranchId = 1), GETDATE());
                SELECT CAST(SCOPE_IDENTITY() AS int);
                """, new { subject = subject + tag, permanent, role });
        }
        var general = Announce("General");
        var permanent = Announce("Permanent", permanent: true);
        // Addressed to the Teacher role, so the student must not see it.
        Announce("For teachers", role: "Teacher");
        var student = User(api, "Student").Client;
        // Subjects are sorted so the comparison does not depend on the order the API returns.
        var shown = async () => Items(await ApiFixture.GetJson(student, "/api/Announcement/GetUserAnnouncement"))
            .Select(a => a.GetProperty("subject").GetString()).Where(a => a.EndsWith(tag)).Select(a => a[..^tag.Length]).Order().ToArray();

        Assert.Equal(new[] { "General", "Permanent" }, await shown());
        Assert.Equal((int)EBaseMessageStatusCode.Success, Status(await Post(student, "/api/ClosedAnnouncement/CloseAnnouncement", new { announcementId = general })));
        // The status of closing a permanent announcement is not checked; the next assertion only
        // requires it to stay visible.
        await Post(student, "/api/ClosedAnnouncement/CloseAnnouncement", new { announcementId = permanent });
        Assert.Equal(new[] { "Permanent" }, await shown());
        // An id of -1 matches no announcement, so closing it answers RecordNotFound.
        Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound, Status(await Post(student, "/api/ClosedAnnouncement/CloseAnnouncement", new { announcementId = -1 })));
    }
}
