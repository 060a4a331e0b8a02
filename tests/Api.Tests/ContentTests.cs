/*
 * Tests the Api's files and learning activities. An upload is stored on FTP, logged to the
 * ActivityLog queue on RabbitMQ and then deleted. Videos, contents and H5P items are read from the
 * lesson, from the content repository and as free content, then completed and scored. A SCORM
 * package is read through a local HTTP server that stands in for the CDN while CdnUrlSetting
 * points the branch's CdnUrl at it. The helper classes start RabbitMQ when it isn't running and
 * serve the test's temporary folder.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using FluentFTP;
using Framework.Cache;
using Framework.Enums;
using RabbitMQ.Client;

namespace Api.Tests;

/// <summary>
/// Files (FTP, activity log on RabbitMQ), videos, contents, H5P, SCORM and the allowed file types.
/// </summary>
[Collection(ApiCollection.Name)]
public class ContentTests(ApiFixture api)
{
    /// <summary>
    /// Query string naming the lesson and the section detail, which every detail, repository and
    /// free endpoint here takes.
    /// </summary>
    private static string Query(int lessonId, int sectionDetailId) => $"?presentedLessonId={lessonId}&sectionDetailId={sectionDetailId}";

    /// <summary>
    /// The detail asked for from the lesson, from the content repository and as free content, each with its member.
    /// </summary>
    private static async Task<JsonElement[]> Details(HttpClient client, string query, string member, params string[] urls)
    {
        // GETs each url with the query in turn and requires Success. It keeps the named member, or
        // the whole response when member is null, so the result's order follows urls.
        var details = new List<JsonElement>();
        foreach (var url in urls)
        {
            var response = await client.Get(url + query);
            Assert.Equal(EBaseMessageStatusCode.Success, response.Status());
            details.Add(member == null ? response : response.GetProperty(member));
        }
        return details.ToArray();
    }

    [Fact]
    public async Task A_file_is_uploaded_to_FTP_with_its_activity_log_on_RabbitMQ_and_deleted()
    {
        // The upload needs the FTP server and the activity log needs RabbitMQ, so both are made
        // sure of before anything is posted.
        FtpServer.Ensure();
        RabbitMq.Ensure();
        var (lessonId, _) = api.Lesson();
        var admin = api.Admin();
        // Builds a fresh form for each post with the given file name, so the same form can be sent
        // with an extension and without one.
        HttpContent Form(string fileName) => new MultipartFormDataContent
        {
            { new ByteArrayContent("hello"u8.ToArray()) { Headers = { ContentType = new MediaTypeHeaderValue("text/plain") } }, "File", fileName },
            { new StringContent(((int)EEntityType.PresentedCourse).ToString()), "ParentEntityTypeId" },
            { new StringContent(lessonId.ToString()), "ParentEntityId" },
            { new StringContent(((int)EEntityType.Assignment).ToString()), "EntityTypeId" }
        };

        var uploaded = JsonDocument.Parse(await (await admin.PostAsync("/api/Attachment/UploadFile", Form("notes.txt"))).Content.ReadAsStringAsync()).RootElement;
        var id = uploaded.GetProperty("attachmentFileId").GetInt32();
        // The server picks the stored name. The test takes it from the last segment of the
        // returned url and checks that the database row pairs it with notes.txt.
        var contentName = Path.GetFileName(uploaded.GetProperty("url").GetString());
        // The url is made of the branch folder, a folder named after the extension, and the stored
        // name.
        Assert.Equal($"http://127.0.0.1:5020/Branch-1/txt/{contentName}", uploaded.GetProperty("url").GetString());
        Assert.Equal(1, api.Count("SELECT COUNT(*) FROM Attachment.AttachmentFile WHERE AttachmentFileId = @id AND FileName = 'notes.txt' AND ContentName = @contentName", new { id, contentName }));
        // Connects to the test FTP server on port 5042, where the file must lie under the same
        // branch and extension path as in its url.
        using var ftp = new FtpClient("127.0.0.1", 5042, "standin", "standin");
        ftp.Connect();
        Assert.True(ftp.FileExists($"Branch-1/txt/{contentName}"));
        // The queue is read without acknowledging, so the test looks for a message for this file
        // id with the expected template id among every message waiting.
        Assert.Contains(RabbitMq.Messages("ActivityLog"), a => a.GetProperty("EntityId").GetInt32() == id && a.GetProperty("TemplateId").GetInt32() == 475);

        // The delete names the same parent entity and entity type as the upload. Afterwards the
        // file is gone from FTP and its row is gone from the database.
        var deleted = await admin.Post("/api/Attachment/DeleteFile", new
        {
            attachmentFileId = id, parentEntityTypeId = (int)EEntityType.PresentedCourse, parentEntityId = lessonId, entityTypeId = (int)EEntityType.Assignment
        });
        Assert.Equal(EBaseMessageStatusCode.Success, deleted.Status());
        Assert.False(ftp.FileExists($"Branch-1/txt/{contentName}"));
        Assert.Equal(0, api.Count("SELECT COUNT(*) FROM Attachment.AttachmentFile WHERE AttachmentFileId = @id", new { id }));

        // A file without an extension is not taken.
        var refused = JsonDocument.Parse(await (await admin.PostAsync("/api/Attachment/UploadFile", Form("notes"))).Content.ReadAsStringAsync()).RootElement;
        // Active_BadRequest is the status expected for the refused upload.
        Assert.Equal(EBaseMessageStatusCode.Active_BadRequest, refused.Status());
    }

    [Fact]
    public async Task A_video_is_shown_from_its_lesson_the_repository_and_as_free_content_and_completed()
    {
        var (lessonId, sectionId) = api.Lesson();
        // The section detail is made free, which the free content endpoint needs.
        var sectionDetailId = api.SectionDetail(sectionId, free: true);
        // The video is public, which the content repository endpoint needs, and has Score 2, the
        // score expected after completion.
        var fileId = api.Insert("""
            INSERT INTO Attachment.AttachmentFile (FileName, FileTitle, FileSize, ContentName, MimeType, AttachmentFileType, IsPublic, Score, CreateDateTime)
            VALUES ('intro.mp4', 'Intro', 10, 'intro.mp4', 'video/mp4', 0, 1, 2, GETDATE())
            """);
        api.Insert("INSERT INTO LearningPath.SectionDetailAttachmentFile (SectionDetailId, AttachmentFileId) VALUES (@sectionDetailId, @fileId)", new { sectionDetailId, fileId });
        var (learner, learnerId) = api.Learner("video-learner", lessonId, onBranch: false);

        // The lesson, repository and free endpoints each return the same file under videoDetail.
        var details = await Details(learner, Query(lessonId, sectionDetailId), "videoDetail", "/api/Attachment/GetVideoDetail",
            "/api/Attachment/GetVideoDetailFromContentRepository", "/api/Attachment/GetFreeAttachmentFile");
        Assert.All(details, a => Assert.Equal("intro.mp4", a.GetProperty("fileName").GetString()));
        // Only the lesson's detail is checked for completion, both before and after CompleteVideo.
        Assert.False(details[0].GetProperty("isCompleted").GetBoolean());

        Assert.Equal(EBaseMessageStatusCode.Success, (await learner.Post("/api/Attachment/CompleteVideo", new { attachmentFileId = fileId })).Status());
        Assert.True((await learner.Get("/api/Attachment/GetVideoDetail" + Query(lessonId, sectionDetailId))).GetProperty("videoDetail").GetProperty("isCompleted").GetBoolean());
        // Completing records the file's Score of 2 for the learner.
        Assert.Equal(1, api.Count("SELECT COUNT(*) FROM Attachment.AttachmentFileScore WHERE AttachmentFileId = @fileId AND UserId = @learnerId AND Score = 2", new { fileId, learnerId }));
    }

    [Fact]
    public async Task A_content_is_shown_from_its_lesson_the_repository_and_as_free_content_and_completed()
    {
        var (lessonId, sectionId) = api.Lesson();
        var sectionDetailId = api.SectionDetail(sectionId, free: true);
        // A public content on the free section detail with Score 3, which completion is expected
        // to record.
        var contentId = api.Insert("INSERT INTO Attachment.Content (SectionDetailId, Title, Body, IsPublic, Score, CreateDateTime) VALUES (@sectionDetailId, 'Reading', '<p>text</p>', 1, 3, GETDATE())", new { sectionDetailId });
        var (learner, learnerId) = api.Learner("content-learner", lessonId, onBranch: false);

        var details = await Details(learner, Query(lessonId, sectionDetailId), "content", "/api/Content/GetDetail",
            "/api/Content/GetContentDetailFromContentRepository", "/api/Content/GetFreeContent");
        Assert.All(details, a => Assert.Equal("<p>text</p>", a.GetProperty("body").GetString()));

        // Content is completed by lesson and section detail, not by its own id.
        Assert.Equal(EBaseMessageStatusCode.Success, (await learner.Post("/api/Content/CompleteContent", new { presentedLessonId = lessonId, sectionDetailId })).Status());
        Assert.True((await learner.Get("/api/Content/GetDetail" + Query(lessonId, sectionDetailId))).GetProperty("content").GetProperty("isCompleted").GetBoolean());
        Assert.Equal(1, api.Count("SELECT COUNT(*) FROM Attachment.ContentScore WHERE ContentId = @contentId AND UserId = @learnerId AND Score = 3", new { contentId, learnerId }));
    }

    [Fact]
    public async Task An_H5P_item_is_shown_from_its_lesson_the_repository_and_as_free_content_and_completed()
    {
        var (lessonId, sectionId) = api.Lesson();
        var sectionDetailId = api.SectionDetail(sectionId, free: true);
        // A public H5P item on the free section detail with Score 4, which completion is expected
        // to record.
        var h5PId = api.Insert("INSERT INTO H5P.H5P (SectionDetailId, Title, Link, IsPublic, Score, CreateDateTime) VALUES (@sectionDetailId, 'Quiz', 'http://127.0.0.1/h5p/1', 1, 4, GETDATE())", new { sectionDetailId });
        var (learner, learnerId) = api.Learner("h5p-learner", lessonId, onBranch: false);

        var details = await Details(learner, Query(lessonId, sectionDetailId), "h5P", "/api/H5P/GetH5PDetail",
            "/api/H5P/GetH5PDetailFromContentRepository", "/api/H5P/GetFreeH5P");
        Assert.All(details, a => Assert.Equal("http://127.0.0.1/h5p/1", a.GetProperty("link").GetString()));

        Assert.Equal(EBaseMessageStatusCode.Success, (await learner.Post("/api/H5P/CompleteH5P", new { presentedLessonId = lessonId, sectionDetailId })).Status());
        Assert.True((await learner.Get("/api/H5P/GetH5PDetail" + Query(lessonId, sectionDetailId))).GetProperty("h5P").GetProperty("isCompleted").GetBoolean());
        Assert.Equal(1, api.Count("SELECT COUNT(*) FROM H5P.H5PScore WHERE H5PId = @h5PId AND UserId = @learnerId AND Score = 4", new { h5PId, learnerId }));
    }

    /// <summary>
    /// The package's manifest is read from the CDN URL of the settings; here a small HTTP server of the test serves the
    /// unpacked package in the CDN's place (Branch-1/zip/{package}/imsmanifest.xml).
    /// </summary>
    [Fact]
    public async Task A_SCORM_package_is_read_from_its_manifest_on_the_CDN_and_completed()
    {
        // A temporary folder laid out as the CDN is: Branch-1/zip/geometry holds the unpacked
        // package.
        var folder = Directory.CreateTempSubdirectory("scorm").FullName;
        var package = Directory.CreateDirectory(Path.Combine(folder, "Branch-1", "zip", "geometry")).FullName;
        // A SCORM 1.2 manifest with one organization holding one item, Angles, whose resource
        // points at angles.html.
        File.WriteAllText(Path.Combine(package, "imsmanifest.xml"), """
            <?xml version="1.0"?>
            <manifest identifier="course" version="1.0" xmlns="http://www.imsproject.org/xsd/imscp_rootv1p1p2" xmlns:adlcp="http://www.adlnet.org/xsd/adlcp_rootv1p2">
              <metadata><schema>ADL SCORM</schema><schemaversion>1.2</schemaversion></metadata>
              <organizations default="o"><organization identifier="o"><title>Geometry</title>
                <item identifier="i" identifierref="r"><title>Angles</title></item></organization></organizations>
              <resources><resource identifier="r" type="webcontent" adlcp:scormtype="sco" href="angles.html"/></resources>
            </manifest>
            """);
        var (lessonId, sectionId) = api.Lesson();
        var sectionDetailId = api.SectionDetail(sectionId, free: true);
        // FileName is the package's folder name under zip, and Score 5 is expected in ScormScore
        // after completion.
        var scormId = api.Insert("INSERT INTO Scorm.Scorm (ScormTitle, FileName, Score, IsPublic, CreateDateTime) VALUES ('Geometry', 'geometry', 5, 1, GETDATE())");
        api.Insert("INSERT INTO LearningPath.SectionDetailScorm (ScormId, SectionDetailId) VALUES (@scormId, @sectionDetailId)", new { scormId, sectionDetailId });
        var (learner, learnerId) = api.Learner("scorm-learner", lessonId, onBranch: false);

        // The folder server and the changed setting are both disposed at the end of their using
        // scopes, which puts the branch's CdnUrl back.
        using var cdn = new FolderServer(folder);
        using (new CdnUrlSetting(api, cdn.Url))
        {
            // The repository and free endpoints are checked as whole responses, with member null.
            var packages = await Details(learner, Query(lessonId, sectionDetailId), null, "/api/Scorm/GetScormFromContentRepository", "/api/Scorm/GetFreeScorm");
            // GetScorm by id is added at the front and read directly, so its status is not
            // asserted.
            foreach (var scorm in packages.Prepend(await learner.Get($"/api/Scorm/GetScorm?scormId={scormId}")))
            {
                Assert.Equal("Geometry", scorm.GetProperty("scormFileTitle").GetString());
                var item = Assert.Single(scorm.GetProperty("organizations").EnumerateArray());
                Assert.Equal("Angles", item.GetProperty("title").GetString());
                // The item's link is the resource's href put behind the CDN url and the package
                // path; identifieRref is the member name as the Api returns it.
                Assert.Equal($"{cdn.Url}/Branch-1/zip/geometry/angles.html", item.GetProperty("identifieRref").GetString());
            }
        }

        // Completion runs after the setting has been restored.
        Assert.Equal(EBaseMessageStatusCode.Success, (await learner.Post("/api/Scorm/CompleteScorm", new { scormId })).Status());
        // Completing writes both an activity status row and the package's Score of 5 for the
        // learner.
        Assert.Equal(1, api.Count("SELECT COUNT(*) FROM Scorm.ScormActivityStatus WHERE ScormId = @scormId AND UserId = @learnerId AND Status = 3", new { scormId, learnerId }));
        Assert.Equal(1, api.Count("SELECT COUNT(*) FROM Scorm.ScormScore WHERE ScormId = @scormId AND UserId = @learnerId AND Score = 5", new { scormId, learnerId }));
        // Removes the temporary package folder.
        Directory.Delete(folder, true);
    }

    [Fact]
    public async Task The_allowed_file_types_are_listed()
    {
        // A PDF mime type on branch 1 and a validation row for it, which the list is expected to
        // return with the same destination.
        var mimeTypeId = api.Insert("INSERT INTO Attachment.AttachmentMimeType (MimeType, BranchId, CreateDateTime) VALUES ('application/pdf', 1, GETDATE())");
        api.Insert("INSERT INTO Attachment.AttachmentMimeTypeValidation (Destination, MimeTypeId, CreateDateTime) VALUES (3, @mimeTypeId, GETDATE())", new { mimeTypeId });

        var items = (await api.Admin().Get("/api/AttachmentMimeTypeValidation/GetAllAttachmentMimeTypeValidation")).GetProperty("items");
        // Contains rather than equality, since other rows may already be in the list.
        Assert.Contains(items.EnumerateArray(), a => a.GetProperty("mimeType").GetString() == "application/pdf" && a.GetProperty("destination").GetInt32() == 3);
    }

    [Fact]
    public async Task An_activity_is_completed_once_and_only_a_lessons_learner_sees_it_from_the_lesson()
    {
        var (lessonId, sectionId) = api.Lesson();
        var sectionDetailId = api.SectionDetail(sectionId);
        // Content and H5P that are neither public nor on a free section detail.
        api.Insert("INSERT INTO Attachment.Content (SectionDetailId, Title, IsPublic, CreateDateTime) VALUES (@sectionDetailId, 'Private', 0, GETDATE())", new { sectionDetailId });
        api.Insert("INSERT INTO H5P.H5P (SectionDetailId, Title, IsPublic, CreateDateTime) VALUES (@sectionDetailId, 'Quiz', 0, GETDATE())", new { sectionDetailId });
        var (learner, _) = api.Learner("rules-learner", lessonId, onBranch: false);
        var query = Query(lessonId, sectionDetailId);
        var complete = new { presentedLessonId = lessonId, sectionDetailId };

        // Each activity completes once; a second completion is refused as a duplicate.
        Assert.Equal(EBaseMessageStatusCode.Success, (await learner.Post("/api/Content/CompleteContent", complete)).Status());
        Assert.Equal(EBaseMessageStatusCode.DuplicatedRecord, (await learner.Post("/api/Content/CompleteContent", complete)).Status());
        Assert.Equal(EBaseMessageStatusCode.Success, (await learner.Post("/api/H5P/CompleteH5P", complete)).Status());
        Assert.Equal(EBaseMessageStatusCode.DuplicatedRecord, (await learner.Post("/api/H5P/CompleteH5P", complete)).Status());

        // Neither public nor free: not from the repository nor as free content.
        foreach (var url in new[] { "/api/Content/GetContentDetailFromContentRepository", "/api/Content/GetFreeContent", "/api/H5P/GetFreeH5P" })
            Assert.Equal(EBaseMessageStatusCode.AccessDenied, (await learner.Get(url + query)).Status());

        // A lesson the user isn't in, and a section detail of another lesson asked for under his own.
        var (otherLessonId, _) = api.Lesson();
        // A learner of a second lesson only.
        var (stranger, _) = api.Learner("rules-stranger", otherLessonId, onBranch: false);
        // With the first lesson's query the stranger is refused, since he isn't its learner.
        Assert.Equal(EBaseMessageStatusCode.AccessDenied, (await stranger.Get("/api/Content/GetDetail" + query)).Status());
        Assert.Equal(EBaseMessageStatusCode.AccessDenied, (await stranger.Get("/api/H5P/GetH5PDetail" + query)).Status());
        // Under his own lesson, a section detail of the other lesson gives NoData rather than
        // AccessDenied.
        Assert.Equal(EBaseMessageStatusCode.NoData, (await stranger.Get("/api/H5P/GetH5PDetail" + Query(otherLessonId, sectionDetailId))).Status());
        Assert.Equal(EBaseMessageStatusCode.NoData, (await stranger.Get("/api/Content/GetDetail" + Query(otherLessonId, sectionDetailId))).Status());
    }
}

/// <summary>
/// The branch's CdnUrl setting pointed at another address while it lives (the Api's cached settings dropped).
/// </summary>
internal sealed class CdnUrlSetting : IDisposable
{
    /// <summary>
    /// Writes the CdnUrl setting of branch 1, finding its definition by name.
    /// </summary>
    private const string Update = """
        UPDATE Setting.Setting SET SettingValue = @url
        WHERE BranchId = 1 AND DefinitionId = (SELECT DefinitionId FROM Setting.Definition WHERE DefinitionName = 'CdnUrl')
        """;
    private readonly ApiFixture _api;
    /// <summary>
    /// The value before the change, written back on Dispose.
    /// </summary>
    private readonly string _previous;

    /// <summary>
    /// Reads the current CdnUrl first, so it can be restored, and only then writes the new url.
    /// </summary>
    public CdnUrlSetting(ApiFixture api, string url)
    {
        _api = api;
        using (var connection = api.Open())
            _previous = Dapper.SqlMapper.QuerySingle<string>(connection,
                "SELECT SettingValue FROM Setting.Setting WHERE BranchId = 1 AND DefinitionId = (SELECT DefinitionId FROM Setting.Definition WHERE DefinitionName = 'CdnUrl')");
        Set(url);
    }

    private void Set(string url)
    {
        _api.Execute(Update, new { url });
        // The Api caches branch 1's setting definitions under this key; removing it makes the next
        // request read the new value instead of the cached one.
        _api.GetService<ICacheManager>().Remove("Api-BranchId:1-GetCacheDefinition");
    }

    /// <summary>
    /// Restores the saved url and drops the cache again.
    /// </summary>
    public void Dispose() => Set(_previous);
}

/// <summary>
/// A small HTTP server (HttpListener on a free port of 127.0.0.1) serving the files of a folder.
/// </summary>
internal sealed class FolderServer : IDisposable
{
    private readonly HttpListener _listener = new();

    public FolderServer(string folder)
    {
        // Port 0 lets the system choose a free port. The listener is stopped at once so the
        // HttpListener can bind the same port through the recorded Url.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        Url = $"http://127.0.0.1:{((IPEndPoint)free.LocalEndpoint).Port}";
        free.Stop();
        _listener.Prefixes.Add(Url + "/");
        _listener.Start();
        // A background loop answers each request until the listener stops listening.
        Task.Run(async () =>
        {
            while (_listener.IsListening)
            {
                var context = await _listener.GetContextAsync();
                // The unescaped request path, less its leading slash, is taken relative to the
                // folder; without the trim Path.Combine would treat it as rooted and ignore the
                // folder.
                var file = Path.Combine(folder, Uri.UnescapeDataString(context.Request.Url!.AbsolutePath).TrimStart('/'));
                // An existing file comes back with 200 and its bytes, and anything else comes back
                // with 404 and an empty body.
                context.Response.StatusCode = File.Exists(file) ? 200 : 404;
                if (File.Exists(file))
                    await context.Response.OutputStream.WriteAsync(await File.ReadAllBytesAsync(file));
                context.Response.Close();
            }
        });
    }

    public string Url { get; }

    /// <summary>
    /// Closing the listener stops the loop and frees the port.
    /// </summary>
    public void Dispose() => _listener.Close();
}

/// <summary>
/// RabbitMQ on 127.0.0.1:5672 (the settings' RabbitMqSettingInfo), started by the tests when it isn't running and
/// stopped when the test run ends.
/// </summary>
internal static class RabbitMq
{
    /// <summary>
    /// Runs once per process. If something already listens on 5672 it returns false and leaves that
    /// server alone. Otherwise it starts rabbitmq-server and arranges for it to be shut down at
    /// process exit. It then waits up to 240 × 500 ms, two minutes, for the port to open.
    /// </summary>
    private static readonly Lazy<bool> Started = new(() =>
    {
        if (FtpServer.Listening(5672))
            return false;
        var server = Process.Start(new ProcessStartInfo("rabbitmq-server") { RedirectStandardOutput = true, UseShellExecute = false })!;
        // The server's output is read and dropped.
        server.OutputDataReceived += (_, _) => { };
        server.BeginOutputReadLine();
        AppDomain.CurrentDomain.ProcessExit += (_, _) =>
        {
            // At exit, rabbitmqctl shutdown gets up to 60 000 ms, then the server's process tree
            // is killed.
            Process.Start(new ProcessStartInfo("rabbitmqctl", "shutdown") { RedirectStandardOutput = true, UseShellExecute = false })!.WaitForExit(60_000);
            server.Kill(true);
        };
        for (var i = 0; i < 240 && !FtpServer.Listening(5672); i++)
            Thread.Sleep(500);
        return true;
    });

    /// <summary>
    /// Reading Value forces the one start; later calls return at once.
    /// </summary>
    public static void Ensure() => _ = Started.Value;

    /// <summary>
    /// The JSON messages waiting in the queue; they are left there (read without acknowledging).
    /// </summary>
    public static List<JsonElement> Messages(string queue)
    {
        // Fetches messages one by one with BasicGet and no acknowledgement until the queue returns
        // null. The messages stay unacknowledged and go back to the queue when the channel and
        // connection close at the end of the method.
        using var connection = new ConnectionFactory { HostName = "127.0.0.1" }.CreateConnection();
        using var channel = connection.CreateModel();
        var messages = new List<JsonElement>();
        for (var message = channel.BasicGet(queue, false); message != null; message = channel.BasicGet(queue, false))
            messages.Add(JsonDocument.Parse(Encoding.UTF8.GetString(message.Body.Span)).RootElement);
        return messages;
    }
}
