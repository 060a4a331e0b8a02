/*
 * Runs the Api's exam, self exam and exam objection endpoints end to end against a live database.
 * Each test first writes its own term, lesson, presented lesson, section and question bank with
 * Dapper through NewLesson. It then adds exams on that section with AddExam, signs a learner in
 * with Learner, and calls the endpoints over HTTP. NewLesson has to run first, because AddExam and
 * Learner read the presented lesson id, the section id and the question and choice ids that it
 * returns by name. Responses are read as raw JSON and judged by the status code under
 * messageResponse, and some outcomes are also checked by querying the tables directly.
 */
using System.Data.SqlClient;
using System.Net.Http.Json;
using System.Text.Json;
using Dapper;
using Framework.Enums;

namespace Api.Tests;

/// <summary>
/// Exams, self exams and exam objections of a learner, through the Api, on a lesson each test makes: a question bank
/// of two single choice questions (S1: A right with score 2, B; S2: F right, G), a multiple choice one (M: C and D
/// right, E) and a descriptive one, and exams on its learning path.
/// </summary>
[Collection(ApiCollection.Name)]
public class ExamTests(ApiFixture api)
{
    /// <summary>
    /// Static, so it is captured once for the class and every test's dates are offsets from the
    /// same instant. The default window of a day on either side leaves wide room around the
    /// server's GETDATE.
    /// </summary>
    private static readonly DateTime Now = DateTime.Now;

    /// <summary>
    /// Id is the presented lesson's id, the one learners are enrolled on, not the LMS.Lesson row. Q
    /// maps S1, S2, M and D to question ids. C maps the choice letters A, B, F, G, C, D and E to
    /// choice ids, and D has no entry there because the descriptive question has no choices.
    /// </summary>
    private sealed record Lesson(int Id, int SectionId, Dictionary<string, int> Q, Dictionary<string, int> C);

    /// <summary>An exam's columns; the exam is open from yesterday to tomorrow, 30 minutes, pass score 3.</summary>
    private sealed record ExamRow(int EntityId, DateTime? StartDate = null, DateTime? EndDate = null, bool IsAutoExam = false,
        int? NumberOfEnter = null, DateTime? ScoreViewDate = null, DateTime? AnswerSheetViewDate = null, bool Editable = true,
        bool ResetOnFailure = false, bool IsObjectionable = false, int Duration = 30);

    /// <summary>
    /// The identity query runs in the same batch, so SCOPE_IDENTITY returns this insert's key. It
    /// is cast because SQL Server returns it as numeric. QuerySingle throws unless exactly one row
    /// comes back.
    /// </summary>
    private static int Insert(SqlConnection c, string sql, object parameters = null) =>
        c.QuerySingle<int>(sql + "; SELECT CAST(SCOPE_IDENTITY() AS int)", parameters);

    /// <summary>
    /// Each insert takes the identity returned by the one before it, so the order term, lesson,
    /// presented lesson, section, bank, questions, choices is fixed by the values passed along.
    /// </summary>
    private Lesson NewLesson(SqlConnection c)
    {
        // Fresh Guids in "N" form (32 hex digits, no hyphens) give every run a distinct term code
        // and resource id.
        var termId = Insert(c, """
            INSERT INTO LMS.Term (TermTitle, TermCode, BranchId, IsGlobal, IsAbledToDownloadForStudent, IsAbledToViewForStudent, ScoreOutOfTwenty, ResourceId, CreateDateTime)
            VALUES ('Term', @code, 1, 0, 0, 0, 0, @id, GETDATE())
            """, new { code = Guid.NewGuid().ToString("N"), id = Guid.NewGuid() });
        var lessonId = Insert(c, "INSERT INTO LMS.Lesson (Lessontitle, LessonCode, BranchId, IsGlobal, Source, CreateDateTime) VALUES ('Math', @code, 1, 0, 1, GETDATE())",
            new { code = Guid.NewGuid().ToString("N") });
        // This identity becomes Lesson.Id, and Learner enrols the student on it with the
        // PresentedLesson entity type.
        var id = Insert(c, """
            INSERT INTO LMS.PresentedLesson (PresentedLessonTitle, TermId, BranchId, LessonId, IsLessonContentVisible, IsGlobal, ConditionType, Source, IsActive, CreateDateTime)
            VALUES ('Math 1', @termId, 1, @lessonId, 1, 0, 1, 1, 1, GETDATE())
            """, new { termId, lessonId });
        var sectionId = Insert(c, "INSERT INTO LearningPath.Section (SectionTitle, IsActive, IsVisible, IsCurrent, PresentedLessonId, CreateDateTime) VALUES ('Week', 1, 1, 1, @id, GETDATE())", new { id });
        // The bank is bound to the presented lesson through EntityId, so the self exam and the
        // auto exam draw from it.
        var structureId = Insert(c, "INSERT INTO Exam.QuestionStructure (QuestionStructureTitle, UsageStatus, EntityType, EntityId, CreateDateTime) VALUES ('Bank', 1, 2, @id, GETDATE())", new { id });
        var q = new Dictionary<string, int>();
        // Each name is paired with the ChoiceType it is inserted with. S1 and S2 share one type,
        // which AddExam's auto draw asks two of, and M's type is asked once. All four are allowed
        // for self estimation, yet the self exam later lists only S1, S2 and M.
        foreach (var (name, type) in new[] { ("S1", 8), ("S2", 8), ("M", 1), ("D", 16) })
            q[name] = Insert(c, """
                INSERT INTO Exam.Question (QuestionText, DifficultyDegreeId, QuestionStructureId, ChoiceType, IsLeftToRight, IsAllowedForSelfEstimation, CreateDateTime)
                VALUES (@name, 1, @structureId, @type, 0, 1, GETDATE())
                """, new { name, structureId, type });
        var choices = new Dictionary<string, int>();
        // The (float?)null cast on B makes the array's element a nullable-float tuple, so the bare
        // nulls after it compile. Only A carries a score (2), and the full exam test reads that 2
        // back as S1's part of its total of 4.
        foreach (var (name, question, right, score) in new[] { ("A", "S1", true, 2f), ("B", "S1", false, (float?)null), ("F", "S2", true, null), ("G", "S2", false, null) })
            choices[name] = Insert(c, "INSERT INTO Exam.SingleChoice (ChoiceText, DisplayOrder, IsCorrect, QuestionId, Score, CreateDateTime) VALUES (@name, 1, @right, @id, @score, GETDATE())",
                new { name, right, id = q[question], score });
        // These go into the same dictionary as the single choices, so the letters must stay
        // distinct across both loops, or a later insert would overwrite an earlier id.
        foreach (var (name, right) in new[] { ("C", true), ("D", true), ("E", false) })
            choices[name] = Insert(c, "INSERT INTO Exam.MultipleChoice (ChoiceText, DisplayOrder, IsCorrect, QuestionId, CreateDateTime) VALUES (@name, 1, @right, @id, GETDATE())",
                new { name, right, id = q["M"] });
        // This model answer is what GetExamAnswer later returns as correctDescriptiveAnswer once
        // the exam has ended.
        c.Execute("INSERT INTO Exam.DescriptiveQuestion (Answer, QuestionId, IsAllowedForAttachment, Score, CreateDateTime) VALUES ('model answer', @id, 0, 5, GETDATE())", new { id = q["D"] });
        return new Lesson(id, sectionId, q, choices);
    }

    /// <summary>An exam on a section detail of the lesson's path, with the bank's questions S1, M and D (an auto exam draws S1 and S2 and M).</summary>
    private int AddExam(SqlConnection c, Lesson lesson, ExamRow row)
    {
        // The with expression fills only the missing dates and keeps every other field. Dapper
        // then binds @EntityId, @Duration and the rest by property name from the record. The pass
        // score is fixed at 3: a total of 4 reads back as scoreStatus 1, and a total of 1 as -1.
        var examId = Insert(c, """
            INSERT INTO Exam.Exam (Title, EntityId, EntityType, Duration, StartDate, EndDate, IsAutoExam, NumberOfEnter, ScoreViewDate, AnswerSheetViewDate, PassScore,
                AnswersAreEditableAfterAnswering, HasAbilityToResetOnFailureByUser, IsObjectionable, ExamDisplayType, IsRandomQuestionDisplay, IsRandomAnswerDisplay, ExamType, IsActive, Score, CreateDateTime)
            VALUES ('Exam', @EntityId, 2, @Duration, @StartDate, @EndDate, @IsAutoExam, @NumberOfEnter, @ScoreViewDate, @AnswerSheetViewDate, 3,
                @Editable, @ResetOnFailure, @IsObjectionable, 1, 0, 0, 1, 1, 10, GETDATE())
            """, row with { StartDate = row.StartDate ?? Now.AddDays(-1), EndDate = row.EndDate ?? Now.AddDays(1) });
        // Passing the Lesson record lets Dapper bind @SectionId from its SectionId property. Each
        // exam gets its own new section detail.
        var detailId = Insert(c, "INSERT INTO LearningPath.SectionDetail (SectionId, IsSample, IsActive, CreateDateTime) VALUES (@SectionId, 0, 1, GETDATE())", lesson);
        c.Execute("INSERT INTO LearningPath.SectionDetailExam (SectionDetailId, ExamId) VALUES (@detailId, @examId)", new { detailId, examId });
        // A fixed exam lists S1, M and D in ExamQuestion. An auto exam writes no ExamQuestion rows
        // and relies on the server's draw from the AutoExamInfo rows. Its points, 2 for a right
        // answer and 1 against a wrong one, go into the column spelled NegetivePoint.
        if (row.IsAutoExam)
        {
            var autoExamId = Insert(c, "INSERT INTO Exam.AutoExam (PositivePoint, NegetivePoint, ExamId, CreateDateTime) VALUES (2, 1, @examId, GETDATE())", new { examId });
            // One info row is written per selected question, copying its bank and type. The count
            // is 2 for S1's type and 1 for any other. With only S1 and S2 of that type and only M
            // of the other, the draw yields exactly S1, S2 and M, and D never appears.
            c.Execute("""
                INSERT INTO Exam.AutoExamInfo (AutoExamId, QuestionStructureId, DifficultyDegreeId, QuestionChoiceType, QuestionCount, CreateDateTime)
                SELECT @autoExamId, QuestionStructureId, 1, ChoiceType, CASE ChoiceType WHEN 8 THEN 2 ELSE 1 END, GETDATE() FROM Exam.Question WHERE QuestionId IN (@S1, @M)
                """, new { autoExamId, S1 = lesson.Q["S1"], M = lesson.Q["M"] });
        }
        else
            c.Execute("INSERT INTO Exam.ExamQuestion (ExamId, QuestionId, CreateDateTime) SELECT @examId, QuestionId, GETDATE() FROM Exam.Question WHERE QuestionId IN (@S1, @M, @D)",
                new { examId, S1 = lesson.Q["S1"], M = lesson.Q["M"], D = lesson.Q["D"] });
        return examId;
    }

    /// <summary>
    /// The student role on branch 1 alone is not enough: the outsider in the full exam test has
    /// only that role and is denied. The user id is returned for the direct table checks.
    /// </summary>
    private (HttpClient Client, int UserId) Learner(string name, Lesson lesson)
    {
        var userId = api.CreateUser(name, ("Student", EEntityType.Branch, 1), ("Student", EEntityType.PresentedLesson, lesson.Id));
        return (api.SignedIn(userId, name), userId);
    }

    private static Task<JsonElement> Get(HttpClient client, string url) => ApiFixture.GetJson(client, "/api/" + url);

    /// <summary>
    /// PostAsJsonAsync does not throw on an error status, so the body is always parsed and the
    /// tests judge the result by its statusCode rather than by the HTTP status.
    /// </summary>
    private static async Task<JsonElement> Post(HttpClient client, string url, object body) =>
        await (await client.PostAsJsonAsync("/api/" + url, body)).Content.ReadFromJsonAsync<JsonElement>();

    /// <summary>
    /// GetProperty throws if messageResponse or statusCode is absent, so a response of another
    /// shape fails the test here instead of giving a default code.
    /// </summary>
    private static EBaseMessageStatusCode Status(JsonElement response) =>
        (EBaseMessageStatusCode)response.GetProperty("messageResponse").GetProperty("statusCode").GetInt32();

    /// <summary>
    /// Lazy: the property is read only when the assertion enumerates the sequence. Comparing it
    /// with a one-element array demands exactly that one id, in that order.
    /// </summary>
    private static IEnumerable<int> Ids(JsonElement items, string name) => items.EnumerateArray().Select(a => a.GetProperty(name).GetInt32());

    /// <summary>The exam question id (fixed or drawn) of each question, by question id.</summary>
    private static Dictionary<int, int> ExamQuestionIds(JsonElement questions) => questions.GetProperty("items").EnumerateArray()
        .ToDictionary(a => a.GetProperty("question").GetProperty("questionId").GetInt32(), a => a.GetProperty("question").GetProperty("examQuestionId").GetInt32());

    private static Task<JsonElement> Answer(HttpClient client, int examId, int questionId, int examQuestionId, int choiceId, string text = null) =>
        Post(client, "Exam/QuestionAnswer", new { examId, questionId, examQuestionId, choiceId, descriptiveAnswer = text });

    /// <summary>
    /// Only two exams exist on this new lesson: one open from yesterday to tomorrow, and one that
    /// closed two days ago. So the widget and the current list must show only the first, and the
    /// past list only the second.
    /// </summary>
    [Fact]
    public async Task Widget_and_current_and_past_lists_show_the_learners_exams()
    {
        using var c = api.Open();
        var lesson = NewLesson(c);
        var current = AddExam(c, lesson, new ExamRow(lesson.Id));
        var past = AddExam(c, lesson, new ExamRow(lesson.Id, Now.AddDays(-3), Now.AddDays(-2)));
        var (client, _) = Learner("exam-lists", lesson);
        var page = new { pageNumber = 1, pageSize = 10 };

        Assert.Equal(new[] { current }, Ids((await Get(client, "Exam/GetExamWidget")).GetProperty("items"), "examId"));
        var currentList = await Post(client, "Exam/FetchCurrentExamList", page);
        Assert.Equal(new[] { current }, Ids(currentList.GetProperty("items"), "examId"));
        // totalCount 1 shows the past exam is left out of the count as well as out of the page.
        Assert.Equal(1, currentList.GetProperty("totalCount").GetInt32());
        Assert.Equal(new[] { past }, Ids((await Post(client, "Exam/FetchPastExamList", page)).GetProperty("items"), "examId"));
    }

    [Fact]
    public async Task An_exam_is_started_answered_ended_scored_and_its_answer_sheet_read()
    {
        using var c = api.Open();
        var lesson = NewLesson(c);
        // Score and answer sheet view dates of yesterday make both readable as soon as the exam
        // ends.
        var examId = AddExam(c, lesson, new ExamRow(lesson.Id, ScoreViewDate: Now.AddDays(-1), AnswerSheetViewDate: Now.AddDays(-1)));
        var (client, _) = Learner("exam-taker", lesson);
        var query = $"examId={examId}&presentedLessonId={lesson.Id}";

        var information = await Get(client, "Exam/GetExamInformation?" + query);
        // The property name is spelled qusetionCount, as the Api returns it. The count is 3 for
        // the fixed S1, M and D, with no entries yet and the exam not ended.
        Assert.Equal((3, 0, false), (information.GetProperty("item").GetProperty("qusetionCount").GetInt32(),
            information.GetProperty("enterCount").GetInt32(), information.GetProperty("isEnded").GetBoolean()));
        var outsider = api.CreateUser("exam-outsider", ("Student", EEntityType.Branch, 1));
        // The outsider shares the branch role but is not enrolled on the presented lesson, so the
        // same query is refused.
        Assert.Equal(EBaseMessageStatusCode.AccessDenied, Status(await Get(api.SignedIn(outsider, "exam-outsider"), "Exam/GetExamInformation?" + query)));
        // Before the start the full 30 minutes is reported as 1800 seconds, and questions cannot
        // be fetched yet.
        Assert.Equal(1800, (await Get(client, $"Exam/GetExamDuration?examId={examId}")).GetProperty("remainingTime").GetInt32());
        Assert.Equal(EBaseMessageStatusCode.OperationUnsuccessful, Status(await Get(client, "Exam/GetExamQuestion?" + query)));

        var start = await Get(client, "Exam/GetStartExam?" + query);
        Assert.Equal((EBaseMessageStatusCode.OperationSuccessful, lesson.Id), (Status(start), start.GetProperty("presentedLessonId").GetInt32()));
        // The range allows up to ten seconds to pass between the start and this check.
        Assert.InRange(start.GetProperty("remainingTime").GetInt32(), 1790, 1800);
        var questions = await Get(client, "Exam/GetExamQuestion?" + query);
        var ids = ExamQuestionIds(questions);
        Assert.Equal(new[] { lesson.Q["S1"], lesson.Q["M"], lesson.Q["D"] }.Order(), ids.Keys.Order());
        // Before the end, no choice may come back marked as correct in the question list.
        Assert.DoesNotContain("\"isCorrect\":true", questions.GetRawText());

        // Multiple choice answers toggle. Tracing M: C is on, E is on, D is on, then E is sent
        // again and goes off, leaving C and D. S1 is single choice, so B is replaced by A.
        foreach (var (question, choice) in new[] { ("S1", "B"), ("S1", "A"), ("M", "C"), ("M", "E"), ("M", "D"), ("M", "E") })
            Assert.Equal(EBaseMessageStatusCode.OperationSuccessful, Status(await Answer(client, examId, lesson.Q[question], ids[lesson.Q[question]], lesson.C[choice])));
        Assert.Equal(EBaseMessageStatusCode.OperationSuccessful, Status(await Answer(client, examId, lesson.Q["D"], ids[lesson.Q["D"]], 1, "my answer")));
        var chosen = (await Get(client, "Exam/GetExamQuestion?" + query)).GetProperty("items").EnumerateArray()
            .SelectMany(q => q.GetProperty("choices").EnumerateArray()).Where(a => a.GetProperty("isSelected").GetBoolean());
        // The selections read back as A, C and D confirm both the replacement on S1 and the toggle
        // on M.
        Assert.Equal(new[] { lesson.C["A"], lesson.C["C"], lesson.C["D"] }.Order(), chosen.Select(a => a.GetProperty("choiceId").GetInt32()).Order());

        // A right single choice scores its choice's 2, the exactly right multiple choice 1 + 1, the unscored descriptive answer 0.
        var end = await Post(client, "Exam/EndOfExam", new { examId });
        // The total of 4 reaches the pass score of 3, hence scoreStatus 1. hasDescriptiveQuestion
        // is true because D is one of the exam's questions.
        Assert.Equal((EBaseMessageStatusCode.OperationSuccessful, 4f, 1, true), (Status(end), end.GetProperty("score").GetSingle(),
            end.GetProperty("scoreStatus").GetInt32(), end.GetProperty("hasDescriptiveQuestion").GetBoolean()));
        Assert.Equal(4f, (await Get(client, $"Exam/GetEndOfExamInofrmation?examId={examId}")).GetProperty("score").GetSingle());
        // QuerySingle also requires exactly one activity row for this exam, which holds because
        // only this learner took it. That row reads 3 after the end.
        Assert.Equal(3, c.QuerySingle<int>("SELECT Status FROM Exam.ExamActivityStatus WHERE ExamId = @examId", new { examId }));

        // The sheet is readable here only because AnswerSheetViewDate is in the past. In the rules
        // test, where it is unset, the same call fails.
        var sheet = await Get(client, $"Exam/GetExamAnswer?examId={examId}");
        var descriptive = sheet.GetProperty("items").EnumerateArray().Single(q => q.GetProperty("question").GetProperty("questionId").GetInt32() == lesson.Q["D"]);
        Assert.Equal(("my answer", "model answer"), (descriptive.GetProperty("descriptiveAnswer").GetProperty("answer").GetString(),
            descriptive.GetProperty("correctDescriptiveAnswer").GetProperty("answer").GetString()));
        // Once ended, the sheet marks the right choices. F is absent because S2 is not on this
        // exam, so the right set is A, C and D.
        var right = sheet.GetProperty("items").EnumerateArray().SelectMany(q => q.GetProperty("choices").EnumerateArray()).Where(a => a.GetProperty("isCorrect").GetBoolean());
        Assert.Equal(new[] { lesson.C["A"], lesson.C["C"], lesson.C["D"] }.Order(), right.Select(a => a.GetProperty("choiceId").GetInt32()).Order());
    }

    [Fact]
    public async Task An_auto_exam_draws_the_learners_questions_scores_right_wrong_and_unanswered_ones_and_is_reset_after_a_failure()
    {
        using var c = api.Open();
        var lesson = NewLesson(c);
        // ResetOnFailure lets the learner reset a failed attempt. No answer sheet date is set,
        // since this test only reads scores.
        var examId = AddExam(c, lesson, new ExamRow(lesson.Id, IsAutoExam: true, ScoreViewDate: Now.AddDays(-1), ResetOnFailure: true));
        var (client, userId) = Learner("auto-exam-taker", lesson);
        var query = $"examId={examId}&presentedLessonId={lesson.Id}";

        Assert.Equal(EBaseMessageStatusCode.OperationSuccessful, Status(await Get(client, "Exam/GetStartExam?" + query)));
        var ids = ExamQuestionIds(await Get(client, "Exam/GetExamQuestion?" + query));
        // The draw happens at the start, so the questions can be fetched only afterwards, and they
        // are exactly S1, S2 and M.
        Assert.Equal(new[] { lesson.Q["S1"], lesson.Q["S2"], lesson.Q["M"] }.Order(), ids.Keys.Order());
        Assert.Equal(3, (await Get(client, "Exam/GetExamInformation?" + query)).GetProperty("item").GetProperty("qusetionCount").GetInt32());

        // Positive point 2, negative point 1: S1 right +2, S2 wrong -1, M unanswered 0.
        await Answer(client, examId, lesson.Q["S1"], ids[lesson.Q["S1"]], lesson.C["A"]);
        await Answer(client, examId, lesson.Q["S2"], ids[lesson.Q["S2"]], lesson.C["G"]);
        var end = await Post(client, "Exam/EndOfExam", new { examId });
        // The total of 1 is below the pass score of 3, so scoreStatus is -1 and the reset is
        // allowed.
        Assert.Equal((1f, -1), (end.GetProperty("score").GetSingle(), end.GetProperty("scoreStatus").GetInt32()));

        // A failure may be reset: the score goes to the reset log, the answers and the draw are cleared, the next score is the second iteration.
        Assert.Equal(EBaseMessageStatusCode.OperationSuccessful, Status(await Post(client, "Exam/ExamReset", new { examId })));
        Assert.Equal(1f, c.QuerySingle<float>("SELECT Score FROM Exam.ExamResetLog WHERE ExamId = @examId AND UserId = @userId", new { examId, userId }));
        // After the reset the drawn questions are gone, so the count falls back to 0 until the
        // next start draws again.
        Assert.Equal(0, (await Get(client, "Exam/GetExamInformation?" + query)).GetProperty("item").GetProperty("qusetionCount").GetInt32());
        Assert.Equal(EBaseMessageStatusCode.OperationSuccessful, Status(await Get(client, "Exam/GetStartExam?" + query)));
        var questions = await Get(client, "Exam/GetExamQuestion?" + query);
        // The ids are read again because the new draw gives new exam question ids, and the old
        // ones would not match.
        ids = ExamQuestionIds(questions);
        Assert.DoesNotContain("\"isSelected\":true", questions.GetRawText());
        foreach (var (question, choice) in new[] { ("S1", "A"), ("S2", "F"), ("M", "C"), ("M", "D") })
            await Answer(client, examId, lesson.Q[question], ids[lesson.Q[question]], lesson.C[choice]);
        // Each right question earns the positive point, including M answered exactly C and D: 2 +
        // 2 + 2 = 6.
        Assert.Equal(6f, (await Post(client, "Exam/EndOfExam", new { examId })).GetProperty("score").GetSingle());
        // QuerySingle passes only if a single score row exists for this learner. The reset leaves
        // one row, now holding Iteration 2.
        Assert.Equal((6f, 2), c.QuerySingle<(float, int)>("SELECT Score, Iteration FROM Exam.ExamScore WHERE ExamId = @examId AND UserId = @userId", new { examId, userId }));
        // A passing score of 6 against the pass score of 3 cannot be reset.
        Assert.Equal(EBaseMessageStatusCode.OperationUnsuccessful, Status(await Post(client, "Exam/ExamReset", new { examId })));
    }

    [Fact]
    public async Task An_exam_is_taken_only_between_its_dates_within_its_entries_and_time_and_not_answered_after_its_end()
    {
        using var c = api.Open();
        var lesson = NewLesson(c);
        var (client, userId) = Learner("exam-rules", lesson);
        Task<JsonElement> Start(int examId) => Get(client, $"Exam/GetStartExam?examId={examId}&presentedLessonId={lesson.Id}");

        // Exams whose window lies wholly in the future or wholly in the past cannot be started.
        Assert.Equal(EBaseMessageStatusCode.OperationUnsuccessful, Status(await Start(AddExam(c, lesson, new ExamRow(lesson.Id, StartDate: Now.AddDays(1), EndDate: Now.AddDays(2))))));
        Assert.Equal(EBaseMessageStatusCode.OperationUnsuccessful, Status(await Start(AddExam(c, lesson, new ExamRow(lesson.Id, StartDate: Now.AddDays(-2), EndDate: Now.AddDays(-1))))));

        // Two entries are allowed, and answers are locked once given.
        var examId = AddExam(c, lesson, new ExamRow(lesson.Id, NumberOfEnter: 2, Editable: false));
        Assert.Equal(EBaseMessageStatusCode.OperationSuccessful, Status(await Start(examId)));
        var ids = ExamQuestionIds(await Get(client, $"Exam/GetExamQuestion?examId={examId}&presentedLessonId={lesson.Id}"));
        Assert.Equal(EBaseMessageStatusCode.OperationSuccessful, Status(await Answer(client, examId, lesson.Q["S1"], ids[lesson.Q["S1"]], lesson.C["B"])));
        // Editable is false, so a second answer to S1 is refused even though it changes the
        // choice.
        Assert.Equal(EBaseMessageStatusCode.OperationUnsuccessful, Status(await Answer(client, examId, lesson.Q["S1"], ids[lesson.Q["S1"]], lesson.C["A"])));
        // S2 is not on this exam, and it is sent with S1's exam question id; this mismatch is
        // denied rather than merely refused.
        Assert.Equal(EBaseMessageStatusCode.AccessDenied, Status(await Answer(client, examId, lesson.Q["S2"], ids[lesson.Q["S1"]], lesson.C["F"])));
        // The second entry is accepted and the third is refused, with NumberOfEnter at 2.
        Assert.Equal(EBaseMessageStatusCode.OperationSuccessful, Status(await Start(examId)));
        Assert.Equal(EBaseMessageStatusCode.OperationUnsuccessful, Status(await Start(examId)));

        // Moving the participant's start 31 minutes back puts it one minute past the 30 minute
        // duration. The remaining time then reads 0, not a negative number.
        c.Execute("UPDATE Exam.ExamParticipantTime SET CreateDateTime = DATEADD(minute, -31, GETDATE()) WHERE ExamId = @examId AND UserId = @userId", new { examId, userId });
        Assert.Equal(0, (await Get(client, $"Exam/GetExamDuration?examId={examId}")).GetProperty("remainingTime").GetInt32());
        // After the time runs out, answers get TimeOut, yet the exam can still be ended once.
        Assert.Equal(EBaseMessageStatusCode.TimeOut, Status(await Answer(client, examId, lesson.Q["M"], ids[lesson.Q["M"]], lesson.C["C"])));
        Assert.Equal(EBaseMessageStatusCode.OperationSuccessful, Status(await Post(client, "Exam/EndOfExam", new { examId })));
        // After the end, both answering and a second end are refused.
        Assert.Equal(EBaseMessageStatusCode.OperationUnsuccessful, Status(await Answer(client, examId, lesson.Q["M"], ids[lesson.Q["M"]], lesson.C["C"])));
        Assert.Equal(EBaseMessageStatusCode.OperationUnsuccessful, Status(await Post(client, "Exam/EndOfExam", new { examId })));
        // Its answer sheet date is not set.
        Assert.Equal(EBaseMessageStatusCode.OperationUnsuccessful, Status(await Get(client, $"Exam/GetExamAnswer?examId={examId}")));
    }

    [Fact]
    public async Task A_self_exam_is_added_listed_answered_ended_and_its_result_and_answer_sheet_read()
    {
        using var c = api.Open();
        var lesson = NewLesson(c);
        var (client, _) = Learner("self-examiner", lesson);
        // questionCount asks for 5, but the bank holds only three eligible questions, and the list
        // returns those three. Duration 10 minutes is 600 seconds, which the range allows to
        // shrink by ten.
        var added = await Post(client, "Exam/AddSelfExam", new { title = "Practice", presentedLessonId = lesson.Id, duration = 10, examDisplayType = 1, questionCount = 5 });
        var examId = added.GetProperty("id").GetInt32();
        var query = $"presentedLessonId={lesson.Id}&examId={examId}";
        Assert.Equal(new[] { examId }, Ids((await Get(client, $"Exam/GetSelfExamList?presentedLessonId={lesson.Id}")).GetProperty("items"), "examId"));
        Assert.InRange((await Get(client, "Exam/GetSelfExamRemainingTime?" + query)).GetProperty("remainingTime").GetInt32(), 590, 600);

        // The bank's single and multiple choice questions, without their right choices.
        var questions = await Get(client, "Exam/GetSelfExamQuestionList?" + query);
        Assert.Equal(new[] { lesson.Q["S1"], lesson.Q["S2"], lesson.Q["M"] }.Order(), Ids(questions.GetProperty("items"), "questionId").Order());
        Assert.DoesNotContain("\"isCorrect\":true", questions.GetRawText());

        // Self exam answers send the whole choice list, and the latest list replaces the earlier
        // one. M first gets C and then C and E, so it ends up wrong rather than toggled.
        foreach (var (question, choices) in new[] { ("S1", new[] { "A" }), ("M", new[] { "C" }), ("M", new[] { "C", "E" }) })
            Assert.Equal(EBaseMessageStatusCode.OperationSuccessful, Status(await Post(client, "Exam/AnswerSelfExamQuestion",
                new { presentedLessonId = lesson.Id, examId, questionId = lesson.Q[question], choiceIdList = choices.Select(a => lesson.C[a]) })));
        // Two choices for single choice S2 are refused, which leaves S2 unanswered.
        Assert.Equal(EBaseMessageStatusCode.OperationUnsuccessful, Status(await Post(client, "Exam/AnswerSelfExamQuestion",
            new { presentedLessonId = lesson.Id, examId, questionId = lesson.Q["S2"], choiceIdList = new[] { lesson.C["F"], lesson.C["G"] } })));
        // The self exam answer sheet stays closed until the exam ends.
        Assert.Equal(EBaseMessageStatusCode.OperationUnsuccessful, Status(await Get(client, "Exam/GetSelfExamQuestionAnswerSheet?" + query)));

        // Each right answer scores 1, a wrong one 0.
        var end = await Post(client, "Exam/EndSelfExam", new { presentedLessonId = lesson.Id, examId });
        var result = (end.GetProperty("score").GetSingle(), end.GetProperty("rightCount").GetInt32(), end.GetProperty("wrongCount").GetInt32(), end.GetProperty("unansweredCount").GetInt32());
        // S1 right scores 1, M with C and E is wrong and scores 0, and S2 is unanswered, giving
        // score 1 with one right, one wrong and one unanswered.
        Assert.Equal((1f, 1, 1, 1), result);
        var information = await Get(client, "Exam/GetEndSelfExamInformation?" + query);
        Assert.Equal(result, (information.GetProperty("score").GetSingle(), information.GetProperty("rightCount").GetInt32(),
            information.GetProperty("wrongCount").GetInt32(), information.GetProperty("unansweredCount").GetInt32()));
        // Ending sets the remaining time to 0 and closes the exam to further answers.
        Assert.Equal(0, (await Get(client, "Exam/GetSelfExamRemainingTime?" + query)).GetProperty("remainingTime").GetInt32());
        Assert.Equal(EBaseMessageStatusCode.OperationUnsuccessful, Status(await Post(client, "Exam/AnswerSelfExamQuestion",
            new { presentedLessonId = lesson.Id, examId, questionId = lesson.Q["S2"], choiceIdList = new[] { lesson.C["F"] } })));

        var sheet = (await Get(client, "Exam/GetSelfExamQuestionAnswerSheet?" + query)).GetProperty("items").EnumerateArray().SelectMany(q => q.GetProperty("choices").EnumerateArray()).ToList();
        // The right choices cover all three questions: A, C, D and F. The selected ones are A, C
        // and E, the last list sent for each question.
        Assert.Equal(new[] { lesson.C["A"], lesson.C["C"], lesson.C["D"], lesson.C["F"] }.Order(), sheet.Where(a => a.GetProperty("isCorrect").GetBoolean()).Select(a => a.GetProperty("choiceId").GetInt32()).Order());
        Assert.Equal(new[] { lesson.C["A"], lesson.C["C"], lesson.C["E"] }.Order(), sheet.Where(a => a.GetProperty("isSelected").GetBoolean()).Select(a => a.GetProperty("choiceId").GetInt32()).Order());
    }

    [Fact]
    public async Task An_objection_to_an_ended_exam_is_made_and_read_until_its_expiry()
    {
        using var c = api.Open();
        var lesson = NewLesson(c);
        var examId = AddExam(c, lesson, new ExamRow(lesson.Id, IsObjectionable: true));
        var closedId = AddExam(c, lesson, new ExamRow(lesson.Id));
        var (client, _) = Learner("objector", lesson);
        // Both exams are started and ended the same way, so the objectionable flag is the only
        // thing that differs between them. Their statuses are not checked here.
        foreach (var id in new[] { examId, closedId })
        {
            await Get(client, $"Exam/GetStartExam?examId={id}&presentedLessonId={lesson.Id}");
            await Post(client, "Exam/EndOfExam", new { examId = id });
        }

        // The returned id is used to attach the admin's feedback directly in the table, and that
        // feedback then shows under the objection.
        var created = await Post(client, "ExamObjection/Create", new { examId, presentedLessonId = lesson.Id, objection = "Question 2 had two right answers." });
        Assert.Equal(EBaseMessageStatusCode.OperationSuccessful, Status(created));
        c.Execute("INSERT INTO Exam.ExamObjectionFeedBack (FeedBack, UserId, ExamObjectionId, CreateDateTime) VALUES ('Checked.', @AdminId, @id, GETDATE())",
            new { api.AdminId, id = created.GetProperty("id").GetInt32() });
        var item = (await Get(client, $"ExamObjection/GetExamObjection?examId={examId}&presentedLessonId={lesson.Id}")).GetProperty("items").EnumerateArray().Single();
        Assert.Equal(("Question 2 had two right answers.", "Checked."), (item.GetProperty("objection").GetProperty("objection").GetString(),
            item.GetProperty("feedBacks").EnumerateArray().Single().GetProperty("feedBack").GetString()));

        // An exam not marked objectionable refuses objections even after it has ended.
        Assert.Equal(EBaseMessageStatusCode.OperationUnsuccessful, Status(await Post(client, "ExamObjection/Create", new { examId = closedId, presentedLessonId = lesson.Id, objection = "No." })));
        // Moving the expiry date to yesterday shuts further objections on the exam that accepted
        // one before.
        c.Execute("UPDATE Exam.Exam SET ObjectionExpireDate = DATEADD(day, -1, GETDATE()) WHERE ExamId = @examId", new { examId });
        Assert.Equal(EBaseMessageStatusCode.OperationUnsuccessful, Status(await Post(client, "ExamObjection/Create", new { examId, presentedLessonId = lesson.Id, objection = "Late." })));
    }
}
