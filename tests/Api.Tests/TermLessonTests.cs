/*
 * Tests term and lesson CRUD, their protection while a presented lesson uses them, and a student's
 * term list and workbook, all through the API. Values from Code keep each test's terms and lessons
 * apart in the shared database, and Item finds a listed element by its id field. The workbook test
 * enrols a student in two presented lessons of one term and records scores through Score. It then
 * compares the returned final scores, average and item count, and checks the download permission.
 */
using Dapper;
using Framework.Enums;
using static Api.Tests.Catalogue;
using static Api.Tests.CommunicationData;

namespace Api.Tests;

/// <summary>Terms, lessons and a user's term workbook, through the Api.</summary>
[Collection(ApiCollection.Name)]
public class TermLessonTests(ApiFixture api)
{
    [Fact]
    public async Task Terms_are_added_listed_edited_and_deleted()
    {
        var admin = api.Admin();
        var code = Code();
        // The titles mix Persian and English; the list is expected to return termTitle equal to
        // the Persian title.
        var termId = (await Post(admin, "/api/Term/AddTerm", new { persianTermTitle = "ترم " + code, englishTermTitle = "Fall", termCode = code, startDate = "2030-09-01" }))
            .GetProperty("id").GetInt32();
        var term = Item(await ApiFixture.GetJson(admin, "/api/Term/GetTermList"), "termId", termId);
        Assert.Equal(("ترم " + code, "ترم " + code, "Fall"), (term.GetProperty("termTitle").GetString(), term.GetProperty("persianTermTitle").GetString(), term.GetProperty("englishTermTitle").GetString()));

        // The update sends Spring as the English title, and only that field is checked afterwards.
        await Post(admin, "/api/Term/UpdateTerm", new { termId, persianTermTitle = "ترم", englishTermTitle = "Spring", termCode = code });
        Assert.Equal("Spring", Item(await ApiFixture.GetJson(admin, "/api/Term/GetTermList"), "termId", termId).GetProperty("englishTermTitle").GetString());

        Assert.Equal((int)EBaseMessageStatusCode.Success, Status(await Post(admin, "/api/Term/DeleteTerm", new { termId })));
        // A default JsonElement has ValueKind Undefined, which the test expects from Item when no
        // listed term has the deleted id.
        Assert.Equal(default, Item(await ApiFixture.GetJson(admin, "/api/Term/GetTermList"), "termId", termId).ValueKind);
    }

    [Fact]
    public async Task Lessons_are_added_listed_by_code_edited_and_deleted()
    {
        var admin = api.Admin();
        var code = Code();
        var lessonId = (await Post(admin, "/api/Lesson/AddLesson", new { lessontitle = "Algebra", lessonCode = code, hour = 30, unitCount = 3 })).GetProperty("id").GetInt32();
        // The filter uses only the first eight characters of the code and still finds exactly this
        // lesson, so the lesson list matches part of a code; Code must return at least eight
        // characters.
        var listed = await ApiFixture.GetJson(admin, "/api/Lesson/GetLessonList?lessonCode=" + code[..8]);
        Assert.Equal(lessonId, Assert.Single(listed.GetProperty("items").EnumerateArray()).GetProperty("lessonId").GetInt32());

        // Hour is left out of the update while unitCount changes from 3 to 2, and it is read back
        // as the number 2.0.
        await Post(admin, "/api/Lesson/UpdateLesson", new { lessonId, lessontitle = "Geometry", lessonCode = code, unitCount = 2 });
        var lesson = Item(await ApiFixture.GetJson(admin, "/api/Lesson/GetLessonList?lessonCode=" + code), "lessonId", lessonId);
        Assert.Equal(("Geometry", 2.0), (lesson.GetProperty("lessontitle").GetString(), lesson.GetProperty("unitCount").GetDouble()));

        Assert.Equal((int)EBaseMessageStatusCode.Success, Status(await Post(admin, "/api/Lesson/DeleteLesson", new { lessonId })));
        Assert.Empty((await ApiFixture.GetJson(admin, "/api/Lesson/GetLessonList?lessonCode=" + code)).GetProperty("items").EnumerateArray());
    }

    [Fact]
    public async Task A_term_or_lesson_given_in_a_presented_lesson_is_not_deleted()
    {
        var admin = api.Admin();
        var (termId, lessonId, _) = PresentedLesson(api);
        // Both deletes are refused with RecordIsInUse, and the count of 2 confirms the term row
        // and the lesson row are still there.
        Assert.Equal((int)EBaseMessageStatusCode.RecordIsInUse, Status(await Post(admin, "/api/Term/DeleteTerm", new { termId })));
        Assert.Equal((int)EBaseMessageStatusCode.RecordIsInUse, Status(await Post(admin, "/api/Lesson/DeleteLesson", new { lessonId })));
        using var connection = api.Open();
        Assert.Equal(2, connection.QuerySingle<int>("SELECT (SELECT COUNT(*) FROM LMS.Term WHERE TermId = @termId) + (SELECT COUNT(*) FROM LMS.Lesson WHERE LessonId = @lessonId)", new { termId, lessonId }));
    }

    [Fact]
    public async Task A_student_gets_the_terms_and_workbook_of_the_lessons_enrolled_in()
    {
        var (termId, _, first) = PresentedLesson(api);
        // The second presented lesson is put in the same term, so one workbook covers both.
        var (_, _, second) = PresentedLesson(api, termId);
        var name = "workbook-" + Code();
        // The Student role on branch 1 and on each presented lesson is how this user is enrolled
        // in both lessons.
        var student = api.SignedIn(api.CreateUser(name, ("Student", EEntityType.Branch, 1), ("Student", EEntityType.PresentedLesson, first),
            ("Student", EEntityType.PresentedLesson, second)), name);
        using (var connection = api.Open())
        {
            var userId = connection.QuerySingle<int>("SELECT UserId FROM Membership.[User] WHERE Username = @name", new { name });
            // Final scores are 18 and 9, and the expected average is (18 + 9) / 2 = 13.5, so the
            // 12 passed for the first lesson does not enter it.
            Score(api, first, userId, 12, 18);
            Score(api, second, userId, 9);
        }

        Assert.NotEqual(default, Item(await ApiFixture.GetJson(student, "/api/Term/GetUserTermList"), "termId", termId).ValueKind);
        var workbook = await ApiFixture.GetJson(student, "/api/Term/GetUserTermWorkBook?termId=" + termId);
        Assert.Equal(18, Item(workbook, "presentedLessonId", first).GetProperty("finalScore").GetDouble());
        Assert.Equal(13.5, workbook.GetProperty("average").GetDouble());
        var download = await ApiFixture.GetJson(student, "/api/Term/GetDownloadableUserTermWorkBook?termId=" + termId);
        // Both enrolled lessons appear in the downloadable workbook.
        Assert.Equal(2, download.GetProperty("items").GetArrayLength());

        // With the term's download flag off, the same request answers AccessDenied; the term
        // belongs to this test, so the flag is left off.
        using (var connection = api.Open())
            connection.Execute("UPDATE LMS.Term SET IsAbledToDownloadForStudent = 0 WHERE TermId = @termId", new { termId });
        Assert.Equal((int)EBaseMessageStatusCode.AccessDenied, Status(await ApiFixture.GetJson(student, "/api/Term/GetDownloadableUserTermWorkBook?termId=" + termId)));
    }
}
