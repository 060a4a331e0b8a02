/*
 * Exercises the offering endpoints for presented lessons: reading an offer, its detail and
 * invoice, and a student taking a free offering. Presented lessons, offerings, users, scores and
 * enrolment checks come from the Catalogue and CommunicationData helpers. Prerequisites and extra
 * enrolments are inserted by SQL, and the API replies are compared with those values. Each test
 * builds its own presented lessons and offerings, so rows in the collection's shared database do
 * not carry over between tests.
 */
using Dapper;
using Framework.Enums;
using static Api.Tests.Catalogue;
using static Api.Tests.CommunicationData;

namespace Api.Tests;

/// <summary>A presented lesson's offer, an offering's detail and invoice, and taking a free offering, through the Api.</summary>
[Collection(ApiCollection.Name)]
public class TakeCourseTests(ApiFixture api)
{
    private (int UserId, HttpClient Client) Student() => User(api, "Student");

    /// <summary>
    /// Posts the offering id to the named TakeCourse action; every call in this class uses the
    /// TakeCourse action itself.
    /// </summary>
    private Task<System.Text.Json.JsonElement> Take(HttpClient client, string action, int takeCourseId) =>
        Post(client, "/api/TakeCourse/" + action, new { takeCourseId });

    [Fact]
    public async Task A_presented_lesson_is_offered_with_its_offerings_detail_and_invoice()
    {
        var (_, lessonId, presentedLessonId) = PresentedLesson(api);
        var (_, _, prerequisiteId) = PresentedLesson(api);
        // Price 100 and capacity 5 reappear in the info, detail and invoice checks below.
        var takeCourseId = TakeCourse(api, presentedLessonId, price: 100, capacity: 5);
        // The second presented lesson is inserted as the offering's only prerequisite.
        using (var connection = api.Open())
            connection.Execute("INSERT INTO LMS.TakeCoursePrerequisite (PresentedLessonId, TakeCourseId, CreateDateTime) VALUES (@prerequisiteId, @takeCourseId, GETDATE())", new { prerequisiteId, takeCourseId });

        var info = await ApiFixture.GetJson(api.Anonymous(), "/api/TakeCourse/GetTakeCourseInfo?presentedlessonId=" + presentedLessonId);
        Assert.Equal(presentedLessonId, info.GetProperty("takeCourseInfo").GetProperty("presentedLessonId").GetInt32());
        Assert.Equal(100, Item(info, "takeCourseId", takeCourseId).GetProperty("price").GetDouble());
        var detail = await ApiFixture.GetJson(api.Anonymous(), "/api/TakeCourse/GetTakeCourseDetail?takeCourseId=" + takeCourseId);
        // Nobody has taken the offering yet, so the remaining capacity equals the full capacity of
        // 5.
        Assert.Equal((prerequisiteId, 5), (Assert.Single(detail.GetProperty("prerequisites").EnumerateArray()).GetProperty("presentedLessonId").GetInt32(),
            detail.GetProperty("remainingCapacity").GetInt32()));
        // Info and detail are read anonymously, while the invoice is read as a student; it repeats
        // the price and the presented lesson.
        var factor = (await ApiFixture.GetJson(Student().Client, "/api/TakeCourse/GetFactor?takeCourseId=" + takeCourseId)).GetProperty("factor");
        Assert.Equal((100, presentedLessonId), (factor.GetProperty("price").GetDouble(), factor.GetProperty("presentedLessonId").GetInt32()));
    }

    [Fact]
    public async Task A_student_takes_a_free_offering_once_and_is_enrolled_in_its_lesson()
    {
        var (_, _, presentedLessonId) = PresentedLesson(api);
        var takeCourseId = TakeCourse(api, presentedLessonId, capacity: 3);
        var (userId, student) = Student();

        // The condition check passes before taking. The second take then answers DuplicatedRecord,
        // so a user can take an offering only once.
        Assert.Equal((int)EBaseMessageStatusCode.Success, Status(await ApiFixture.GetJson(student, "/api/TakeCourse/CheckTakeCourseCondition?takeCourseId=" + takeCourseId)));
        Assert.Equal((int)EBaseMessageStatusCode.Success, Status(await Take(student, "TakeCourse", takeCourseId)));
        Assert.True(Enrolled(api, userId, takeCourseId));
        Assert.Equal((int)EBaseMessageStatusCode.DuplicatedRecord, Status(await Take(student, "TakeCourse", takeCourseId)));
    }

    [Fact]
    public async Task An_offering_is_not_taken_when_full_its_prerequisites_unpassed_or_priced()
    {
        var (_, _, presentedLessonId) = PresentedLesson(api);
        var (_, _, prerequisiteId) = PresentedLesson(api, passScore: 10);
        // Three offerings on one presented lesson, each meant to fail a different rule: capacity,
        // prerequisite and price.
        var full = TakeCourse(api, presentedLessonId, capacity: 1);
        var withPrerequisite = TakeCourse(api, presentedLessonId);
        var priced = TakeCourse(api, presentedLessonId, price: 100);
        var (userId, student) = Student();
        // The admin's enrolment fills the single seat of full, and the pass-score-10 presented
        // lesson becomes withPrerequisite's prerequisite.
        using (var connection = api.Open())
            connection.Execute("""
                INSERT INTO LMS.UserTakeCourse (UserId, TakeCourseId, CreateDateTime) VALUES (@adminId, @full, GETDATE());
                INSERT INTO LMS.TakeCoursePrerequisite (PresentedLessonId, TakeCourseId, CreateDateTime) VALUES (@prerequisiteId, @withPrerequisite, GETDATE());
                """, new { adminId = api.AdminId, full, prerequisiteId, withPrerequisite });

        Assert.Equal((int)EBaseMessageStatusCode.CapacityIsFull, Status(await Take(student, "TakeCourse", full)));
        // A score of 9 against a pass score of 10 fails the prerequisite. Raising FinalScore to 10
        // below makes the same take succeed, so a score equal to the pass score passes.
        Score(api, prerequisiteId, userId, 9);
        Assert.Equal((int)EBaseMessageStatusCode.PrerequisiteNotPassed, Status(await Take(student, "TakeCourse", withPrerequisite)));
        // A priced offering cannot be taken through this free path and answers TransactionError.
        Assert.Equal((int)EBaseMessageStatusCode.TransactionError, Status(await Take(student, "TakeCourse", priced)));
        // None of the three refusals left an enrolment behind.
        Assert.False(Enrolled(api, userId, full) || Enrolled(api, userId, withPrerequisite) || Enrolled(api, userId, priced));

        using (var connection = api.Open())
            connection.Execute("UPDATE LMS.PresentedLessonScore SET FinalScore = 10 WHERE UserId = @userId", new { userId });
        Assert.Equal((int)EBaseMessageStatusCode.Success, Status(await Take(student, "TakeCourse", withPrerequisite)));
    }
}
