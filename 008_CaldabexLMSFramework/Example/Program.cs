/*
 * A console driver for the framework's jobs: Main maps its one argument to a method that builds
 * its own input, calls the framework and prints what comes back. The notification and basedata
 * jobs first rebuild their tables through Execute on the CaldabexConnection connection string, so
 * they need a SQL Server database whose tables they may drop; aras, redis, queue and sms need
 * their services reachable. Jobs share no state, except that cdnurl sets HttpContext.Current and
 * AppDomain data for the rest of the process. Queue ends the process itself with Environment.Exit
 * instead of returning to Main.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using File = System.IO.File;
using Caldabex.LMS.Framework.Aras;
using Caldabex.LMS.Framework.Aras.Request;
using Caldabex.LMS.Framework.Caching;
using Caldabex.LMS.Framework.Data;
using Caldabex.LMS.Framework.Notification;
using Caldabex.LMS.Framework.Notification.Enum;
using Caldabex.LMS.Framework.Notification.MessagingModel;
using Caldabex.LMS.Framework.Pagination;
using Caldabex.LMS.Framework.Queuing;
using Caldabex.LMS.Framework.ScormEngine;
using Caldabex.LMS.Framework.Security;
using Caldabex.LMS.Framework.Utility;

namespace Caldabex.LMS.Framework.Example
{
    /// <summary>
    /// Calls one of 008's jobs with input it makes and prints what comes back:
    /// mono Caldabex.LMS.Framework.Example.exe aras|redis|queue|notification|scorm|sms|paginate|cdnurl|picture|basedata
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Returns 0 once the job returns and 2 on bad usage; an exception thrown by a job is not
        /// caught here and propagates out of Main.
        /// </summary>
        public static int Main(string[] args)
        {
            // The dictionary uses the default string comparer, so keys are case-sensitive: "Redis"
            // is not found and prints the usage.
            var jobs = new Dictionary<string, Action>
            {
                { "redis", Redis }, { "queue", Queue }, { "scorm", Scorm }, { "sms", Sms },
                { "paginate", Paginate }, { "cdnurl", CdnUrl }, { "picture", Picture },
                { "aras", Aras }, { "notification", Notification }, { "basedata", BaseData }
            };
            // Exactly one argument is accepted; "redis queue" is two arguments and gets the usage
            // line, as does no argument at all.
            if (args.Length != 1 || !jobs.ContainsKey(args[0]))
            {
                // Usage goes to standard error so that standard output holds only job results.
                Console.Error.WriteLine("usage: Caldabex.LMS.Framework.Example.exe " + string.Join("|", jobs.Keys));
                return 2;
            }
            jobs[args[0]]();
            return 0;
        }

        private static void Aras()
        {
            var aras = new ArasProvider(AppSettingHelper.GetSetting("ArasAddress"), 1, 3);
            // Eight hex characters from a new Guid give each run a fresh user name, so a user left
            // by an earlier run cannot make the first add a duplicate.
            var userName = "example" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var added = aras.AddUser(new ArasAdduserRequest { Username = userName, Password = "Secret#123", IsActive = true });
            Console.WriteLine($"add: {added.StatusCode} {(added.UserId != Guid.Empty ? "with id" : "no id")}");
            // The same name again, so the second status shows how a duplicate add is answered.
            Console.WriteLine("add again: " + aras.AddUser(new ArasAdduserRequest { Username = userName, Password = "x", IsActive = true }).StatusCode);
            Console.WriteLine("login: " + aras.Login(userName, "Secret#123").StatusCode);
            Console.WriteLine("wrong password: " + aras.Login(userName, "nope").StatusCode);
            // Update and delete use the id from the first add; when that add returned no id, they
            // are sent with Guid.Empty.
            Console.WriteLine("update password: " + aras.UpdatePassword(new ArasUpdatePasswordRequest { UserId = added.UserId, Password = "Other#456" }).StatusCode);
            Console.WriteLine("login with new: " + aras.Login(userName, "Other#456").StatusCode);
            Console.WriteLine("delete: " + aras.DeleteUser(new ArasDeleteUserRequest { UserId = added.UserId }).StatusCode);
            // The last login uses the updated password of a deleted user, so its status shows
            // deletion rather than a wrong password.
            Console.WriteLine("login after delete: " + aras.Login(userName, "Other#456").StatusCode);
        }

        private static void Notification()
        {
            // Drops and recreates six tables and seeds them: lesson 7, entity type 1 naming the
            // Lesson table, link 1, operation 5 whose template holds {1} and |link-1|, a template
            // order tying position 1 of operation 5 to entity type 1 by LessonId showing Title,
            // and two unread notifications for branch 3 and user 21 whose JsonParams values are 7
            // and 8; only 7 has a Lesson row. The Notification and log schemas must already exist,
            // because CREATE TABLE does not create a schema.
            Execute(@"DROP TABLE IF EXISTS [Notification].[Notification]; DROP TABLE IF EXISTS [Notification].[Operation];
DROP TABLE IF EXISTS [Notification].[OperationTemplateOrder]; DROP TABLE IF EXISTS [Notification].[Link];
DROP TABLE IF EXISTS [log].[EntityType]; DROP TABLE IF EXISTS [dbo].[Lesson];
CREATE TABLE [Notification].[Notification] (NotificationId INT IDENTITY(1,1) PRIMARY KEY, BranchId INT, UserId INT, NotificationTypeId INT,
  OperationId INT, JsonParams NVARCHAR(MAX), SystemTypeId INT, IsRead BIT, CreateDateTime DATETIME);
CREATE TABLE [Notification].[Operation] (OperationId INT PRIMARY KEY, Template NVARCHAR(MAX), OperationTypeId INT, LanguageId INT, SystemTypeId INT);
CREATE TABLE [Notification].[OperationTemplateOrder] (OperationTemplateOrderId INT PRIMARY KEY, OperationId INT, OrderNumber INT,
  EntityTypeId INT, FilterByColumnName NVARCHAR(100), ShowByColumnName NVARCHAR(100), DefaultValue NVARCHAR(100));
CREATE TABLE [Notification].[Link] (LinkId INT PRIMARY KEY, LinkTemplate NVARCHAR(400), Description NVARCHAR(400));
CREATE TABLE [log].[EntityType] (EntityTypeId INT PRIMARY KEY, TableName NVARCHAR(100));
CREATE TABLE [dbo].[Lesson] (LessonId INT PRIMARY KEY, Title NVARCHAR(100));
INSERT INTO [dbo].[Lesson] VALUES (7, N'Algebra');
INSERT INTO [log].[EntityType] VALUES (1, N'[dbo].[Lesson]');
INSERT INTO [Notification].[Link] VALUES (1, N'/Lessons/Detail/{LessonId}', N'lesson page');
INSERT INTO [Notification].[Operation] VALUES (5, N'New lesson {1} is ready: |link-1|', 2, 1, 1);
INSERT INTO [Notification].[OperationTemplateOrder] VALUES (1, 5, 1, 1, N'LessonId', N'Title', NULL);
INSERT INTO [Notification].[Notification] (BranchId, UserId, NotificationTypeId, OperationId, JsonParams, SystemTypeId, IsRead, CreateDateTime)
  VALUES (3, 21, 2, 5, N'[{""OrderNumber"":1,""Value"":7}]', 1, 0, GETDATE()), (3, 21, 2, 5, N'[{""OrderNumber"":1,""Value"":8}]', 1, 0, GETDATE());");
            var manager = new NotificationManager(new QueueProducer<QueueRequest>());
            // Branch 3 and user 21 are the ones the seeded notifications carry.
            var page = manager.FetchNotification(ENotificationType.Student, 3, 21, 10, 1);
            Console.WriteLine($"fetched: {page.TotalCount} total, {page.UnReadCount} unread, {page.PageCount} page");
            foreach (var item in page.Items)
                Console.WriteLine($"item {item.NotificationId}: {item.Template}");
            // Reads the info of the last item on the fetched page; the fetch after it prints the
            // unread count again so it can be compared with the first.
            var info = manager.GetNotificationInfo(3, page.Items.Last().NotificationId, 21);
            Console.WriteLine($"info {info.NotificationId}: {info.Template} read={info.IsRead}");
            Console.WriteLine("unread after reading one: " + manager.FetchNotification(ENotificationType.Student, 3, 21, 10, 1).UnReadCount);
        }

        private static void BaseData()
        {
            // The table is dropped and recreated on each run, so ids start again from 1 under
            // IDENTITY(1,1).
            Execute(@"DROP TABLE IF EXISTS [dbo].[Sample];
CREATE TABLE [dbo].[Sample] (SampleId INT IDENTITY(1,1) PRIMARY KEY, Title NVARCHAR(200), CreateDateTime DATETIME NOT NULL, UpdateDateTime DATETIME NULL);");
            int id;
            // Each step uses its own context, so every read after a commit starts from a new
            // context instead of the one that wrote the row.
            using (var context = new ExampleContext())
            {
                // CreateDateTime is left unset although the column is NOT NULL, so the insert
                // depends on what Create fills in; the read below prints "now" when the stored
                // value is within the last five minutes and "?" otherwise.
                var sample = new Sample { Title = "Algebra" };
                new BaseData<Sample, int>(context).Create(sample);
                context.Commit(null);
                // The id is read from the object after Commit and carried into the two later
                // contexts.
                id = sample.Id;
                Console.WriteLine($"created: {id}");
            }
            using (var context = new ExampleContext())
            {
                var data = new BaseData<Sample, int>(context);
                var sample = data.GetById(id);
                Console.WriteLine($"read: {sample.Title} created {(sample.CreateDateTime > DateTime.Now.AddMinutes(-5) ? "now" : "?")}");
                sample.Title = "Algebra II";
                data.Update(sample);
                context.Commit(null);
            }
            using (var context = new ExampleContext())
            {
                var data = new BaseData<Sample, int>(context);
                Console.WriteLine("updated: " + data.GetById(id).Title);
                // The bulk rows set CreateDateTime themselves and pass the schema name "dbo" to
                // CreateBulk.
                var bulk = new[] { new Sample { Title = "Geometry", CreateDateTime = DateTime.Now }, new Sample { Title = "Physics", CreateDateTime = DateTime.Now } };
                data.CreateBulk(bulk, "dbo");
                Console.WriteLine("bulk ids: " + string.Join(",", bulk.Select(s => s.Id)));
                Console.WriteLine("all: " + string.Join(",", data.GetAll().OrderBy(s => s.Id).Select(s => s.Title)));
                data.Delete(id);
                context.Commit(null);
                // Exist is asked after the delete has been committed.
                Console.WriteLine("exists after delete: " + data.Exist(id));
            }
        }

        /// <summary>
        /// Runs the whole text as one batch on a new connection; both using blocks dispose the
        /// command and connection even when a statement fails.
        /// </summary>
        private static void Execute(string sql)
        {
            using (var connection = new SqlConnection(AppSettingHelper.GetConnectionString("CaldabexConnection")))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private static void Redis()
        {
            var cache = new RedisCacheManager();
            // The third argument is passed as given and not interpreted here.
            cache.Store("lesson:7", new Dictionary<string, string> { { "Title", "Algebra" } }, 1);
            Console.WriteLine("stored: " + cache.Retrieve<Dictionary<string, string>>("lesson:7")["Title"]);
            Console.WriteLine("contains: " + cache.Contain("lesson:7"));
            cache.Remove("lesson:7");
            Console.WriteLine("after remove: " + (cache.Retrieve<Dictionary<string, string>>("lesson:7") == null ? "null" : "present"));
            cache.Store("BranchId:1-Entity:Lesson-UserId:7-", "mine", 1);
            cache.Store("BranchId:1-Entity:Lesson-UserId:8-", "another's", 1);
            // The two stored keys differ only in UserId, so the two Contain results show whether
            // only user 7's key of branch 1 went.
            cache.RemoveByUserId(1, 7);
            Console.WriteLine($"by user: 7 {cache.Contain("BranchId:1-Entity:Lesson-UserId:7-")}, 8 {cache.Contain("BranchId:1-Entity:Lesson-UserId:8-")}");
            cache.Store("lessons", new List<string> { "Algebra" }, 1);
            // AppendToCollection and ModifyCollection both act on the stored list; the printed
            // list shows what each left in it.
            cache.AppendToCollection("lessons", "Geometry");
            cache.ModifyCollection("lessons", "Physics");
            Console.WriteLine("collection: " + string.Join(", ", cache.Retrieve<List<string>>("lessons")));
        }

        private static void Queue()
        {
            // The consumer below reads from the queue of this name.
            var queueName = "Notification";
            var manager = new NotificationManager(new QueueProducer<QueueRequest>());
            manager.Add(new AddNotificationRequest(3, 11, ENotificationType.Student, 5) { ReciveUserIds = new List<int> { 21, 22 } });
            var consumer = new QueueConsumer<QueueRequest>();
            List<QueueRequest> received = new List<QueueRequest>();
            // Thread.Sleep sits in the loop's iterator, so it runs after each empty try: at most
            // 50 tries about 100 ms apart, stopping at the first non-empty batch; when none comes,
            // nothing is printed.
            for (var i = 0; i < 50 && received.Count == 0; i++, Thread.Sleep(100))
                received = consumer.BasicConsume(queueName, QueuingHelper.GetRabitMQConnectionModel());
            foreach (var item in received)
                Console.WriteLine($"received: branch {item.BranchId} sender {item.SenderUserId} operation {item.OperationId} to {string.Join(",", item.ReciveUserIds)}");
            manager.Add(new AddNotificationRequest(3, 12, ENotificationType.Student, 6) { ReciveUserIds = new List<int> { 23 } });
            QueueRequest one = null;
            // The same polling for a single message; after 50 empty tries one is still null when
            // it is printed below.
            for (var i = 0; i < 50 && one == null; i++, Thread.Sleep(100))
                one = consumer.Receive(queueName);
            Console.WriteLine($"received one: sender {one.SenderUserId} operation {one.OperationId}");
            // QueueProducer keeps its broker connection for the life of the process, so end it here.
            Environment.Exit(0);
        }

        private static void Scorm()
        {
            // A Guid in the folder name keeps runs apart; the folder is deleted recursively at the
            // end.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "scorm-" + Guid.NewGuid())).FullName;
            var manifest = Path.Combine(folder, "imsmanifest.xml");
            // A minimal SCORM 1.2 manifest: one organization with one item whose identifierref
            // points at the single resource r1.
            File.WriteAllText(manifest, @"<?xml version=""1.0""?>
<manifest identifier=""course1"" version=""1.0"" xmlns=""http://www.imsproject.org/xsd/imscp_rootv1p1p2"" xmlns:adlcp=""http://www.adlnet.org/xsd/adlcp_rootv1p2"">
  <metadata><schema>ADL SCORM</schema><schemaversion>1.2</schemaversion></metadata>
  <organizations default=""org1"">
    <organization identifier=""org1""><title>Algebra</title>
      <item identifier=""i1"" identifierref=""r1""><title>Lesson one</title></item>
    </organization>
  </organizations>
  <resources><resource identifier=""r1"" type=""webcontent"" adlcp:scormtype=""sco"" href=""one/index.html""><file href=""one/index.html""/></resource></resources>
</manifest>");
            var parsed = new ScormParser().Parse(manifest);
            Console.WriteLine("version: " + parsed.Version);
            Console.WriteLine("organization: " + parsed.Organizations[0].Title);
            Console.WriteLine("item: " + parsed.Organizations[0].Items[0].Title + " -> " + parsed.Organizations[0].Items[0].IdentifierRef);
            Console.WriteLine("resource: " + parsed.Resources[0].Identifier + " " + parsed.Resources[0].HRef);
            // Truncated XML replaces the manifest, so the second parse prints either "parsed" or
            // the name of the exception type it threw.
            File.WriteAllText(manifest, "<manifest><organizations>");
            try
            {
                new ScormParser().Parse(manifest);
                Console.WriteLine("malformed: parsed");
            }
            catch (Exception e)
            {
                Console.WriteLine("malformed: " + e.GetType().Name);
            }
            Directory.Delete(folder, true);
        }

        private static void Sms()
        {
            var sender = new Rahyab.Rahyab("09120000000", "user", "secret", "http://127.0.0.1:5091/send", "Example");
            // The response is passed by ref and not cleared between the single and batch sends, so
            // the batch call starts with the single call's text; it is reset only before the last
            // case.
            var response = "";
            Console.WriteLine("single: " + sender.Sender("Hello", new[] { "09121234567" }, ref response) + " " + response);
            Console.WriteLine("batch: " + sender.Sender("Hello", new[] { "09121234567", "09127654321" }, ref response) + " " + response);
            response = "";
            // A sender with an empty password and an address of "x" shows what Sender returns when
            // it has no credentials.
            Console.WriteLine("no password: " + new Rahyab.Rahyab("09120000000", "user", "", "x", "Example").Sender("Hello", new[] { "09121234567" }, ref response) + " " + response);
        }

        private static void Paginate()
        {
            var sorts = new Sorts<int>();
            sorts.Add(true, x => x, true);
            // Forty-five integers, 1 to 45, are paginated with the sort set up above and the
            // arguments 3 and 20.
            var page = Enumerable.Range(1, 45).AsQueryable().Paginate(3, 20, sorts);
            Console.WriteLine($"page {page.CurrentPage} of {page.PageCount}, {page.RecordCount} records: {string.Join(",", page.Results)}");
        }

        private static void CdnUrl()
        {
            // Mono's System.Web maps config paths against the application's virtual root.
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            // The application path is the base directory, the same path
            // Request.GetAppPathTranslated reports.
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            const string cdn = "http://cdn.example/File/Browse/";
            string token = null;
            // The same file link is built for two client addresses, one request each.
            foreach (var client in new[] { "127.0.0.1", "10.9.9.9" })
            {
                HttpContext.Current = new HttpContext(new Request(client));
                var url = CaldabexHtmlHelper.GetFile(null, cdn, "7", ".pdf", "intro.doc").ToString();
                Console.WriteLine($"url for {client}: {url}");
                // The ?? keeps only the first client's token, the text after the CDN prefix; this
                // works only when the url begins with that prefix.
                token = token ?? url.Substring(cdn.Length);
            }
            // The key is the client address followed by a fixed suffix, so the first decrypt uses
            // the address the token was made for.
            Console.WriteLine("decrypted: " + Cryptography.Decrypt(token, "127.0.0.1" + "FILE-KEY-PLACEHOLDER"));
            try
            {
                // Decrypting the same token with the other client's address prints either a result
                // or the exception type.
                Console.WriteLine("other ip: " + Cryptography.Decrypt(token, "10.9.9.9" + "FILE-KEY-PLACEHOLDER"));
            }
            catch (Exception e)
            {
                Console.WriteLine("other ip: " + e.GetType().Name);
            }
        }

        private static void Picture()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "picture-" + Guid.NewGuid())).FullName;
            var source = Path.Combine(folder, "wide.png");
            // A 400 by 200 red PNG, twice as wide as high, is the source for every resize below.
            using (var bitmap = new Bitmap(400, 200))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                    graphics.Clear(Color.Red);
                bitmap.Save(source);
            }
            var target = Path.Combine(folder, "thumb.jpg");
            File.WriteAllBytes(target, new byte[100000]); // an older, longer file at the save path
            // The target path already holds a 100000-byte file, so the length comparison below
            // shows whether the resize truncates it or leaves its tail.
            PictureProcessor.Resize(source, target, 100, 100);
            using (var thumb = Image.FromFile(target))
                Console.WriteLine($"resized: {thumb.Width}x{thumb.Height} {(thumb.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg) ? "jpeg" : "other")}");
            var fresh = Path.Combine(folder, "fresh.jpg");
            PictureProcessor.Resize(source, fresh, 100, 100);
            Console.WriteLine("over a longer file: " + (new FileInfo(target).Length == new FileInfo(fresh).Length ? "as long as a new one" : "old tail left"));
            using (var stream = File.OpenRead(source))
            using (var original = Image.FromFile(source))
            {
                // The four overloads take the path, the bytes, an open stream and a loaded image
                // of the same source, and print each result's width and height.
                var images = new[] { PictureProcessor.Resize(source, 100, 100, ImageFormats.Png), PictureProcessor.Resize(File.ReadAllBytes(source), 100, 100, ImageFormats.Png),
                    PictureProcessor.Resize(stream, 100, 100, ImageFormats.Png), PictureProcessor.Resize(original, 100, 100, ImageFormats.Png) };
                Console.WriteLine("as images: " + string.Join(" ", images.Select(a => $"{a.Width}x{a.Height}")));
            }
            // The stream and image are disposed by their using blocks before this, since an image
            // loaded from a file keeps that file open until it is disposed.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The least of a web request CaldabexHtmlHelper reads: the client's address.
        /// </summary>
        private class Request : HttpWorkerRequest
        {
            private readonly string _remoteAddress;
            /// <summary>
            /// Only the remote address varies; every other member returns a fixed root path, GET,
            /// HTTP/1.1 or the local endpoint.
            /// </summary>
            public Request(string remoteAddress) { _remoteAddress = remoteAddress; }
            public override string GetRemoteAddress() => _remoteAddress;
            public override string GetUriPath() => "/";
            public override string GetFilePath() => "/";
            public override string GetAppPath() => "/";
            public override string GetAppPathTranslated() => AppDomain.CurrentDomain.BaseDirectory;
            public override string GetQueryString() => "";
            public override string GetRawUrl() => "/";
            public override string GetHttpVerbName() => "GET";
            public override string GetHttpVersion() => "HTTP/1.1";
            public override int GetRemotePort() => 0;
            public override string GetLocalAddress() => "127.0.0.1";
            public override int GetLocalPort() => 80;
            /// <summary>
            /// The send and flush members do nothing, so whatever is written to the response is
            /// discarded.
            /// </summary>
            public override void SendStatus(int statusCode, string statusDescription) { }
            public override void SendKnownResponseHeader(int index, string value) { }
            public override void SendUnknownResponseHeader(string name, string value) { }
            public override void SendResponseFromMemory(byte[] data, int length) { }
            public override void SendResponseFromFile(string filename, long offset, long length) { }
            public override void SendResponseFromFile(IntPtr handle, long offset, long length) { }
            public override void FlushResponse(bool finalFlush) { }
            public override void EndOfRequest() { }
        }
    }
}
