/*
 * Checks three student-facing reads of a presented lesson through the Api: the lesson score with
 * its activity points, a learning-path step's prerequisite activities with the student's entrance,
 * and the certificates the student has earned or can view. Each test makes its own lesson and
 * student with the Catalogue and CommunicationData helpers and writes the rest of its data
 * straight into the database with Dapper. It then calls the endpoint as the student and compares
 * the JSON with values worked out from the rows it inserted.
 */
using Dapper;
using Framework.Enums;
using static Api.Tests.Catalogue;
using static Api.Tests.CommunicationData;

namespace Api.Tests;

/// <summary>A student's lesson score, a learning-path step's prerequisites and certificates, through the Api.</summary>
[Collection(ApiCollection.Name)]
public class LearningTests(ApiFixture api)
{
    [Fact]
    public async Task A_student_gets_the_lesson_score_and_activity_points()
    {
        // A pass score of 12 and a lesson score of 14, so the reply must carry both numbers
        // unchanged.
        var (_, _, presentedLessonId) = PresentedLesson(api, passScore: 12);
        var (userId, student) = User(api, "Student", presentedLessonId);
        Score(api, presentedLessonId, userId, 14);
        // Two activities are added but only Quiz gets a score row, so the items show 4 for Quiz
        // and null for Essay, in the order they were inserted.
        using (var connection = api.Open())
            connection.Execute("""
                INSERT INTO LMS.PresentedLessonActivity (Title, Score, PresentedLessonId, CreateDateTime) VALUES ('Quiz', 5, @presentedLessonId, GETDATE()), ('Essay', 5, @presentedLessonId, GETDATE());
                INSERT INTO LMS.PresentedLessonActivityScore (PresentedLessonActivityId, UserId, Score, CreateDateTime)
                SELECT PresentedLessonActivityId, @userId, 4, GETDATE() FROM LMS.PresentedLessonActivity WHERE PresentedLessonId = @presentedLessonId AND Title = 'Quiz';
                """, new { presentedLessonId, userId });

        var score = await ApiFixture.GetJson(student, "/api/PresentedLessonScore/GetPresentedLessonScore?presentedLessonId=" + presentedLessonId);
        Assert.Equal((14, 12), (score.GetProperty("score").GetDouble(), score.GetProperty("passScore").GetDouble()));
        // A JSON null score becomes a null double, so an activity with no score row is told apart
        // from one scored 0.
        Assert.Equal(new double?[] { 4, null }, score.GetProperty("items").EnumerateArray()
            .Select(a => a.GetProperty("score").ValueKind == System.Text.Json.JsonValueKind.Null ? (double?)null : a.GetProperty("score").GetDouble()));
    }

    [Fact]
    public async Task A_step_lists_its_prerequisite_activities_with_the_students_entrance()
    {
        var (_, _, presentedLessonId) = PresentedLesson(api);
        var (userId, student) = User(api, "Student", presentedLessonId);
        int required, step;
        using (var connection = api.Open())
        {
            // The section is made here because the step and its prerequisite must belong to the
            // same section.
            var sectionId = connection.QuerySingle<int>("INSERT INTO LearningPath.Section (SectionTitle, IsActive, IsVisible, IsCurrent, PresentedLessonId, CreateDateTime) VALUES ('One', 1, 1, 1, @presentedLessonId, GETDATE()); SELECT CAST(SCOPE_IDENTITY() AS int)", new { presentedLessonId });
            const string detail = "INSERT INTO LearningPath.SectionDetail (OrderId, SectionId, IsSample, IsActive, CreateDateTime) VALUES (@order, @sectionId, 0, 1, GETDATE()); SELECT CAST(SCOPE_IDENTITY() AS int)";
            // Two details of one section: the first, at order 1, is the prerequisite, and the
            // second, at order 2, is the step being asked about.
            required = connection.QuerySingle<int>(detail, new { order = 1, sectionId });
            step = connection.QuerySingle<int>(detail, new { order = 2, sectionId });
            // In one batch, the new practice is linked to the required detail through
            // SCOPE_IDENTITY, and the prerequisite row records that step needs required.
            connection.Execute("""
                INSERT INTO Practice.Practice (Title, AnswerViewType, PresentedLessonId, UserId, IsPossibleToAttachFileToAnswer, CreateDateTime) VALUES ('Warm-up', 0, @presentedLessonId, 1, 0, GETDATE());
                INSERT INTO LearningPath.SectionDetailPractice (SectionDetailId, PracticeId) VALUES (@required, CAST(SCOPE_IDENTITY() AS int));
                INSERT INTO LearningPath.SectionDetailPrerequisite (SectionDetailId, RequiredSectionDetailId, CreateDateTime) VALUES (@step, @required, GETDATE());
                """, new { presentedLessonId, required, step });
        }
        var url = $"/api/SectionDetail/GetSectionDetailPrerequisite?sectionDetailId={step}&presentedLessonId={presentedLessonId}";

        var activity = Assert.Single((await ApiFixture.GetJson(student, url)).GetProperty("items").EnumerateArray());
        // The required detail's practice is the single activity listed, and with no entrance row
        // yet its userEntranceStatusId is null.
        Assert.Equal(("Warm-up", 10, System.Text.Json.JsonValueKind.Null),
            (activity.GetProperty("title").GetString(), activity.GetProperty("entityType").GetInt32(), activity.GetProperty("userEntranceStatusId").ValueKind));
        // Recording the student's entrance into the required detail fills userEntranceStatusId on
        // the next call.
        using (var connection = api.Open())
            connection.Execute("INSERT INTO LearningPath.UserEntranceStatus (SectionDetailId, UserId, CreateDateTime) VALUES (@required, @userId, GETDATE())", new { required, userId });
        Assert.True(Assert.Single((await ApiFixture.GetJson(student, url)).GetProperty("items").EnumerateArray()).GetProperty("userEntranceStatusId").GetInt32() > 0);
    }

    [Fact]
    public async Task A_student_gets_the_certificates_earned_and_any_certificate_of_the_branch()
    {
        var (termId, _, presentedLessonId) = PresentedLesson(api);
        var (userId, student) = User(api, "Student", presentedLessonId);
        // The student is scored 13 and 16, and the asserts expect 16 both as the lesson's score
        // and as the average. 16 clears the minimum of 15 set on Earned but not the 17 set on
        // Missed.
        Score(api, presentedLessonId, userId, 13, 16);
        int earned, missed;
        using (var connection = api.Open())
        {
            // Makes a certificate for the term and links it to the lesson. The certificate's id is
            // kept in @id before the link INSERT, and that id is what the batch returns.
            const string certificate = """
                INSERT INTO Certificate.Certificate (Title, MinimumAverage, IsAbledToViewForStudent, IsAbledToDownloadForStudent, TermId, CreateDateTime) VALUES (@title, @minimum, 1, 1, @termId, GETDATE());
                DECLARE @id int = SCOPE_IDENTITY();
                INSERT INTO Certificate.PresentedLessonCertificate (CertificateId, PresentedLessonId) VALUES (@id, @presentedLessonId);
                SELECT @id;
                """;
            earned = connection.QuerySingle<int>(certificate, new { title = "Earned", minimum = 15, termId, presentedLessonId });
            missed = connection.QuerySingle<int>(certificate, new { title = "Missed", minimum = 17, termId, presentedLessonId });
        }

        // Only the earned certificate is listed for the student.
        var list = await Post(student, "/api/Certificate/FetchCertificateList", new { pageNumber = 1, pageSize = 10 });
        Assert.Equal(earned, Assert.Single(list.GetProperty("items").EnumerateArray()).GetProperty("certificateId").GetInt32());
        var mine = await ApiFixture.GetJson(student, "/api/Certificate/GetUserCertificate?certificateId=" + earned);
        Assert.Equal((16, 16), (Item(mine, "presentedLessonId", presentedLessonId).GetProperty("score").GetDouble(), mine.GetProperty("average").GetDouble()));
        // GetUserCertificate refuses a certificate the student hasn't earned, yet GetCertificate
        // below still shows it with its lesson.
        Assert.Equal((int)EBaseMessageStatusCode.AccessDenied, Status(await ApiFixture.GetJson(student, "/api/Certificate/GetUserCertificate?certificateId=" + missed)));
        var any = await ApiFixture.GetJson(student, "/api/Certificate/GetCertificate?certificateId=" + missed);
        Assert.Equal(("Missed", presentedLessonId), (any.GetProperty("certificate").GetProperty("title").GetString(),
            Assert.Single(any.GetProperty("items").EnumerateArray()).GetProperty("presentedLessonId").GetInt32()));
    }
}
