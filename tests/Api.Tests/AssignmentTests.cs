/*
 * Drives practices, projects and surveys end to end through the Api as a learner of a lesson. The
 * helper methods seed each item straight into the database and hang it on a section detail of the
 * lesson's learning path. Each item starts ten days back and ends the given number of days from
 * now, so a positive count gives an open item and a negative one an ended item. Each test then
 * calls the endpoints over HTTP with a learner's client from the shared ApiFixture. It checks the
 * widgets, the current and past lists, the detail, the answers, the deadlines and the survey
 * results, and reads some outcomes back from the database with api.Count.
 */
using System.Net.Http.Headers;
using System.Text.Json;
using Framework.Enums;

namespace Api.Tests;

/// <summary>
/// Practices, projects and surveys, for a learner of a lesson that has them.
/// </summary>
[Collection(ApiCollection.Name)]
public class AssignmentTests(ApiFixture api)
{
    /// <summary>
    /// Paging body for the Fetch...List posts: the first page of ten rows, more than the two items
    /// a test puts on a list.
    /// </summary>
    private static readonly object Page = new { pageNumber = 1, pageSize = 10 };

    /// <summary>
    /// Takes the named integer member of every element of the response's "items" array, in the
    /// order the Api sent them. Comparing the result with an array therefore checks order as well
    /// as content. Survey questions pass "surveyQuestionId" instead of the default "id".
    /// </summary>
    private static IEnumerable<int> Ids(JsonElement response, string id = "id") =>
        response.GetProperty("items").EnumerateArray().Select(a => a.GetProperty(id).GetInt32());

    /// <summary>A practice of the lesson on its learning path, ending in the given days (negative: ended).</summary>
    private int Practice(int lessonId, int sectionId, int endsInDays, string answer = null, int answerViewType = 1)
    {
        // StartDate is ten days back so the practice has always begun. EndDate is now plus
        // endsInDays, so 5 gives a practice open for five more days and -1 one that ended
        // yesterday. Answer, the model answer, stays null unless a caller gives one.
        var practiceId = api.Insert("""
            INSERT INTO Practice.Practice (Title, Answer, StartDate, EndDate, AnswerViewType, PresentedLessonId, UserId, IsPossibleToAttachFileToAnswer, CreateDateTime)
            VALUES ('Practice', @answer, DATEADD(day, -10, GETDATE()), DATEADD(day, @endsInDays, GETDATE()), @answerViewType, @lessonId, 1, 1, GETDATE())
            """, new { answer, endsInDays, answerViewType, lessonId });
        // Links the practice to a new section detail of the section, which places it on the
        // lesson's learning path.
        api.Insert("INSERT INTO LearningPath.SectionDetailPractice (SectionDetailId, PracticeId) VALUES (@sectionDetailId, @practiceId)",
            new { sectionDetailId = api.SectionDetail(sectionId), practiceId });
        return practiceId;
    }

    /// <summary>
    /// Seeds a project the same way as Practice, but always with the model answer 'model answer',
    /// which the project test expects to be hidden while open and shown once ended.
    /// </summary>
    private int Project(int lessonId, int sectionId, int endsInDays)
    {
        var projectId = api.Insert("""
            INSERT INTO Project.Project (Title, Answer, StartDate, EndDate, AnswerViewType, PresentedLessonId, UserId, CreateDateTime)
            VALUES ('Project', 'model answer', DATEADD(day, -10, GETDATE()), DATEADD(day, @endsInDays, GETDATE()), 2, @lessonId, 1, GETDATE())
            """, new { endsInDays, lessonId });
        api.Insert("INSERT INTO LearningPath.SectionDetailProject (SectionDetailId, ProjectId) VALUES (@sectionDetailId, @projectId)",
            new { sectionDetailId = api.SectionDetail(sectionId), projectId });
        return projectId;
    }

    /// <summary>A survey of the lesson with two questions and the choices Good and Bad for every question.</summary>
    private (int SurveyId, int[] Questions, int[] Choices) Survey(int lessonId, int sectionId, int endsInDays)
    {
        // Score is 2, and the survey answer test later expects a SurveyScore row with that score
        // for the learner. IsMatrix is 1, so every question is answered by picking one of the
        // survey's matrix choices.
        var surveyId = api.Insert("""
            INSERT INTO Survey.Survey (Title, Score, StartDate, EndDate, IsResultViewableToUsers, IsMatrix, EntityType, EntityId, EditableAfterAnswering, AddComments, ResultViewType, CreateDateTime)
            VALUES ('Survey', 2, DATEADD(day, -10, GETDATE()), DATEADD(day, @endsInDays, GETDATE()), 1, 1, 2, @lessonId, 0, 1, 1, GETDATE())
            """, new { endsInDays, lessonId });
        api.Insert("INSERT INTO LearningPath.SectionDetailSurvey (SectionDetailId, SurveyId) VALUES (@sectionDetailId, @surveyId)",
            new { sectionDetailId = api.SectionDetail(sectionId), surveyId });
        // Inserts the two questions in this order and keeps their ids in the same order, which
        // GetSurveyQuestion is expected to return.
        var questions = new[] { "Pace", "Material" }.Select(title =>
            api.Insert("INSERT INTO Survey.SurveyQuestion (Title, SurveyId, CreateDateTime) VALUES (@title, @surveyId, GETDATE())", new { title, surveyId })).ToArray();
        // The choices belong to the survey rather than to a question, so each of the two questions
        // offers both Good and Bad.
        var choices = new[] { "Good", "Bad" }.Select(title =>
            api.Insert("INSERT INTO Survey.MatrixSurveyChoice (SurveyId, Title, CreateDateTime) VALUES (@surveyId, @title, GETDATE())", new { surveyId, title })).ToArray();
        return (surveyId, questions, choices);
    }

    /// <summary>
    /// The open practice (ends in five days) must appear in the widget and the current list, and
    /// only the ended one (yesterday) in the past list.
    /// </summary>
    [Fact]
    public async Task Practices_are_listed_in_the_widget_and_the_current_and_past_lists()
    {
        var (lessonId, sectionId) = api.Lesson();
        var current = Practice(lessonId, sectionId, 5);
        var past = Practice(lessonId, sectionId, -1);
        var (learner, _) = api.Learner("practice-lister", lessonId);

        // Assert.Equal on sequences means each list must hold exactly that one id, not merely
        // contain it.
        Assert.Equal(new[] { current }, Ids(await learner.Get("/api/Practice/GetPracticeWidget")));
        Assert.Equal(new[] { current }, Ids(await learner.Post("/api/Practice/FetchCurrentPracticeList", Page)));
        Assert.Equal(new[] { past }, Ids(await learner.Post("/api/Practice/FetchPastPracticeList", Page)));
    }

    [Fact]
    public async Task A_practice_is_shown_and_answered_with_a_file_and_its_answers_are_read()
    {
        // The answer file below is uploaded to the FTP server, so that server has to be running
        // before the upload.
        FtpServer.Ensure();
        var (lessonId, sectionId) = api.Lesson();
        // Gives the practice a model answer, so the test can see it hidden before the learner
        // answers and shown afterwards.
        var practiceId = Practice(lessonId, sectionId, 5, "model answer");
        // The task file the practice hands out; the url expected below is built from the branch
        // folder, the pdf folder and this ContentName.
        var fileId = api.Insert("""
            INSERT INTO Attachment.AttachmentFile (FileName, FileTitle, FileSize, ContentName, AttachmentFileType, IsPublic, CreateDateTime)
            VALUES ('task.pdf', 'Task', 10, 'task-1.pdf', 0, 0, GETDATE())
            """);
        api.Insert("INSERT INTO Practice.PracticeAttachmentFile (PracticeId, AttachmentFileId, Type, CreateDateTime) VALUES (@practiceId, @fileId, 1, GETDATE())", new { practiceId, fileId });
        var (learner, _) = api.Learner("practice-answerer", lessonId);
        var practiceUrl = $"/api/Practice/GetPractice?practiceId={practiceId}&presentedLessonId={lessonId}";

        var practice = await learner.Get(practiceUrl);
        // The row holds a model answer, yet before the learner has answered the Api returns it as
        // null.
        Assert.Equal(JsonValueKind.Null, practice.GetProperty("practice").GetProperty("answer").ValueKind);
        Assert.Equal("http://127.0.0.1:5020/Branch-1/pdf/task-1.pdf", practice.GetProperty("files")[0].GetProperty("url").GetString());

        // Multipart form as the upload endpoint binds it: the file part named File with a few
        // PDF-looking bytes, and the parent entity and entity type fields.
        var form = new MultipartFormDataContent
        {
            { new ByteArrayContent("%PDF"u8.ToArray()) { Headers = { ContentType = new MediaTypeHeaderValue("application/pdf") } }, "File", "answer.pdf" },
            { new StringContent(((int)EEntityType.PresentedCourse).ToString()), "ParentEntityTypeId" },
            { new StringContent(lessonId.ToString()), "ParentEntityId" },
            { new StringContent(((int)EEntityType.Assignment).ToString()), "EntityTypeId" }
        };
        // The multipart post goes through PostAsync, so the response body is parsed by hand; its
        // attachmentFileId is what ties the upload to the answer below.
        var uploaded = JsonDocument.Parse(await (await learner.PostAsync("/api/Attachment/UploadFile", form)).Content.ReadAsStringAsync()).RootElement;
        var answer = await learner.Post("/api/PracticeAnswer/Create", new
        {
            presentedLessonId = lessonId, practiceId, sentAnswer = "my answer", attachmentIds = new[] { uploaded.GetProperty("attachmentFileId").GetInt32() }
        });
        Assert.Equal(EBaseMessageStatusCode.Success, answer.Status());

        // After the answer, the same GetPractice call reveals the model answer and returns the
        // learner's answer and its file.
        practice = await learner.Get(practiceUrl);
        Assert.Equal("model answer", practice.GetProperty("practice").GetProperty("answer").GetString());
        Assert.Equal("my answer", practice.GetProperty("userAnswer").GetProperty("sentAnswer").GetString());
        Assert.Equal("answer.pdf", practice.GetProperty("answerFiles")[0].GetProperty("fileName").GetString());
        // GetPracticeAnswer reads the learner's own answer by practice alone, with the same text
        // and file.
        var read = await learner.Get($"/api/PracticeAnswer/GetPracticeAnswer?practiceId={practiceId}");
        Assert.Equal("my answer", read.GetProperty("practiceAnswer").GetProperty("sentAnswer").GetString());
        Assert.Equal("answer.pdf", read.GetProperty("files")[0].GetProperty("fileName").GetString());

        // No answer is elected until one is flagged. The flag is set straight in the database, and
        // the admin's GetElected then lists exactly the learner, whose first name is the name
        // given to api.Learner.
        Assert.Empty((await api.Admin().Get($"/api/PracticeAnswer/GetElected?practiceId={practiceId}")).GetProperty("items").EnumerateArray());
        api.Execute("UPDATE Practice.PracticeAnswer SET IsElected = 1 WHERE PracticeId = @practiceId", new { practiceId });
        var elected = (await api.Admin().Get($"/api/PracticeAnswer/GetElected?practiceId={practiceId}")).GetProperty("items");
        Assert.Equal("practice-answerer", Assert.Single(elected.EnumerateArray()).GetProperty("firstName").GetString());
    }

    [Fact]
    public async Task Projects_are_shown_listed_and_answered()
    {
        var (lessonId, sectionId) = api.Lesson();
        // One project open for five days and one ended yesterday, each on the lesson's learning
        // path.
        var current = Project(lessonId, sectionId, 5);
        var past = Project(lessonId, sectionId, -1);
        var (learner, _) = api.Learner("project-learner", lessonId);

        Assert.Equal(new[] { current }, Ids(await learner.Post("/api/Project/FetchCurrentProjectList", Page)));
        Assert.Equal(new[] { past }, Ids(await learner.Post("/api/Project/FetchPastProjectList", Page)));
        // Only the open project is answered; the ended one stays unanswered for the checks below.
        var answer = await learner.Post("/api/ProjectAnswer/Create", new { presentedLessonId = lessonId, projectId = current, sentAnswer = "my project" });
        Assert.Equal(EBaseMessageStatusCode.Success, answer.Status());

        // The widget lists only the open project, with the one answer just sent counted.
        var widget = Assert.Single((await learner.Get("/api/Project/GetProjectWidget")).GetProperty("items").EnumerateArray());
        Assert.Equal((current, 1), (widget.GetProperty("projectId").GetInt32(), widget.GetProperty("answerCount").GetInt32()));
        var project = await learner.Get($"/api/Project/GetProject?projectId={current}&presentedLessonId={lessonId}");
        Assert.Equal("my project", project.GetProperty("userAnswer").GetProperty("sentAnswer").GetString());
        // Unlike a practice, an open project keeps its model answer null even after the learner
        // has answered.
        Assert.Equal(JsonValueKind.Null, project.GetProperty("project").GetProperty("answer").ValueKind);
        var ended = await learner.Get($"/api/Project/GetProject?projectId={past}&presentedLessonId={lessonId}");
        // Once the project has ended, its model answer is shown, although the learner never
        // answered it.
        Assert.Equal("model answer", ended.GetProperty("project").GetProperty("answer").GetString());
    }

    [Fact]
    public async Task A_survey_is_listed_started_and_answered_and_its_result_shown()
    {
        var (lessonId, sectionId) = api.Lesson();
        // questions and choices hold the ids in insertion order: Pace then Material, Good then
        // Bad.
        var (surveyId, questions, choices) = Survey(lessonId, sectionId, 5);
        var (pastId, _, _) = Survey(lessonId, sectionId, -1);
        var (learner, learnerId) = api.Learner("survey-learner", lessonId);
        // The same survey and lesson pair goes in the StartSurvey body and, as the query string,
        // in the GET calls.
        var survey = new { surveyId, presentedLessonId = lessonId };
        var query = $"?surveyId={surveyId}&presentedLessonId={lessonId}";

        Assert.Equal(new[] { surveyId }, Ids(await learner.Get("/api/Survey/GetSurveyWidget")));
        Assert.Equal(new[] { surveyId }, Ids(await learner.Post("/api/Survey/FetchCurrentSurveyList", Page)));
        Assert.Equal(new[] { pastId }, Ids(await learner.Post("/api/Survey/FetchPastSurveyList", Page)));

        var started = await learner.Post("/api/Survey/StartSurvey", survey);
        // Starting answers with OperationSuccess and echoes the lesson the survey was started in.
        Assert.Equal((EBaseMessageStatusCode.OperationSuccess, lessonId), (started.Status(), started.GetProperty("presentedLessonId").GetInt32()));
        var asked = await learner.Get("/api/Survey/GetSurveyQuestion" + query);
        // Both questions come back in insertion order, each offering the survey's two choices.
        Assert.Equal(questions, Ids(asked, "surveyQuestionId"));
        Assert.All(asked.GetProperty("items").EnumerateArray(), a => Assert.Equal(2, a.GetProperty("choices").GetArrayLength()));

        // Pace is answered Good and Material Bad, along with a comment, so each choice is picked
        // exactly once.
        var answered = await learner.Post("/api/Survey/QuestionAnswer", new
        {
            surveyId, presentedLessonId = lessonId, comment = "fine",
            answerItems = new[] { new { surveyQuestionId = questions[0], matrixSurveyChoiceId = choices[0] }, new { surveyQuestionId = questions[1], matrixSurveyChoiceId = choices[1] } }
        });
        Assert.Equal(EBaseMessageStatusCode.OperationSuccess, answered.Status());
        // The comment is stored against the survey and the learner, and the survey's Score of 2 is
        // recorded for the learner.
        Assert.Equal(1, api.Count("SELECT COUNT(*) FROM Survey.SurveyComment WHERE SurveyId = @surveyId AND UserId = @learnerId AND Comment = 'fine'", new { surveyId, learnerId }));
        Assert.Equal(1, api.Count("SELECT COUNT(*) FROM Survey.SurveyScore WHERE SurveyId = @surveyId AND UserId = @learnerId AND Score = 2", new { surveyId, learnerId }));

        var result = await learner.Get("/api/Survey/GetSurveyResult" + query);
        Assert.Equal(1, result.GetProperty("participantCount").GetInt32());
        // With one participant, the answer counts per question and choice are Pace: Good 1, Bad 0
        // and Material: Good 0, Bad 1.
        Assert.Equal(new[] { new[] { 1, 0 }, new[] { 0, 1 } }, result.GetProperty("items").EnumerateArray()
            .Select(q => q.GetProperty("choices").EnumerateArray().Select(c => c.GetProperty("answerCount").GetInt32()).ToArray()));
    }

    [Fact]
    public async Task Answers_keep_to_the_deadline_a_practice_is_answered_once_and_a_survey_too()
    {
        var (lessonId, sectionId) = api.Lesson();
        var open = Practice(lessonId, sectionId, 5);
        var ended = Practice(lessonId, sectionId, -1);
        var endedProject = Project(lessonId, sectionId, -1);
        var (surveyId, questions, choices) = Survey(lessonId, sectionId, 5);
        var (endedSurveyId, _, _) = Survey(lessonId, sectionId, -1);
        var (learner, _) = api.Learner("deadline-learner", lessonId, onBranch: false);

        // Every ended item is refused with TimeOut: a practice answer, a project answer and the
        // start of an ended survey.
        Assert.Equal(EBaseMessageStatusCode.TimeOut, (await learner.Post("/api/PracticeAnswer/Create", new { presentedLessonId = lessonId, practiceId = ended, sentAnswer = "late" })).Status());
        Assert.Equal(EBaseMessageStatusCode.TimeOut, (await learner.Post("/api/ProjectAnswer/Create", new { presentedLessonId = lessonId, projectId = endedProject, sentAnswer = "late" })).Status());
        Assert.Equal(EBaseMessageStatusCode.TimeOut, (await learner.Post("/api/Survey/StartSurvey", new { surveyId = endedSurveyId, presentedLessonId = lessonId })).Status());

        var practiceAnswer = new { presentedLessonId = lessonId, practiceId = open, sentAnswer = "once" };
        // The same practice answer sent twice: the first is stored and the second is refused as a
        // duplicate.
        Assert.Equal(EBaseMessageStatusCode.Success, (await learner.Post("/api/PracticeAnswer/Create", practiceAnswer)).Status());
        Assert.Equal(EBaseMessageStatusCode.DuplicatedRecord, (await learner.Post("/api/PracticeAnswer/Create", practiceAnswer)).Status());

        // Answers every question with the first choice, Good.
        var surveyAnswer = new
        {
            surveyId, presentedLessonId = lessonId,
            answerItems = questions.Select(q => new { surveyQuestionId = q, matrixSurveyChoiceId = choices[0] }).ToArray()
        };
        // The survey is answered here without a StartSurvey call first. A second answer is refused
        // as a duplicate, and so is starting a survey already answered.
        Assert.Equal(EBaseMessageStatusCode.OperationSuccess, (await learner.Post("/api/Survey/QuestionAnswer", surveyAnswer)).Status());
        Assert.Equal(EBaseMessageStatusCode.DuplicatedRecord, (await learner.Post("/api/Survey/QuestionAnswer", surveyAnswer)).Status());
        Assert.Equal(EBaseMessageStatusCode.DuplicatedRecord, (await learner.Post("/api/Survey/StartSurvey", new { surveyId, presentedLessonId = lessonId })).Status());
    }
}
