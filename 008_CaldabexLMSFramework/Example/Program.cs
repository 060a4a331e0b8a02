using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using File = System.IO.File;
using Caldabex.LMS.Framework.Caching;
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
    /// mono Caldabex.LMS.Framework.Example.exe redis|queue|scorm|sms|paginate|cdnurl|picture
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var jobs = new Dictionary<string, Action>
            {
                { "redis", Redis }, { "queue", Queue }, { "scorm", Scorm }, { "sms", Sms },
                { "paginate", Paginate }, { "cdnurl", CdnUrl }, { "picture", Picture }
            };
            if (args.Length != 1 || !jobs.ContainsKey(args[0]))
            {
                Console.Error.WriteLine("usage: Caldabex.LMS.Framework.Example.exe " + string.Join("|", jobs.Keys));
                return 2;
            }
            jobs[args[0]]();
            return 0;
        }

        private static void Redis()
        {
            var cache = new RedisCacheManager();
            cache.Store("lesson:7", new Dictionary<string, string> { { "Title", "Algebra" } }, 1);
            Console.WriteLine("stored: " + cache.Retrieve<Dictionary<string, string>>("lesson:7")["Title"]);
            Console.WriteLine("contains: " + cache.Contain("lesson:7"));
            cache.Remove("lesson:7");
            Console.WriteLine("after remove: " + (cache.Retrieve<Dictionary<string, string>>("lesson:7") == null ? "null" : "present"));
        }

        private static void Queue()
        {
            var queueName = "Notification";
            var manager = new NotificationManager(new QueueProducer<QueueRequest>());
            manager.Add(new AddNotificationRequest(3, 11, ENotificationType.Student, 5) { ReciveUserIds = new List<int> { 21, 22 } });
            var consumer = new QueueConsumer<QueueRequest>();
            List<QueueRequest> received = new List<QueueRequest>();
            for (var i = 0; i < 50 && received.Count == 0; i++, Thread.Sleep(100))
                received = consumer.BasicConsume(queueName, QueuingHelper.GetRabitMQConnectionModel());
            foreach (var item in received)
                Console.WriteLine($"received: branch {item.BranchId} sender {item.SenderUserId} operation {item.OperationId} to {string.Join(",", item.ReciveUserIds)}");
            // QueueProducer keeps its broker connection for the life of the process, so end it here.
            Environment.Exit(0);
        }

        private static void Scorm()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "scorm-" + Guid.NewGuid())).FullName;
            var manifest = Path.Combine(folder, "imsmanifest.xml");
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
            var response = "";
            Console.WriteLine("single: " + sender.Sender("Hello", new[] { "09121234567" }, ref response) + " " + response);
            Console.WriteLine("batch: " + sender.Sender("Hello", new[] { "09121234567", "09127654321" }, ref response) + " " + response);
            response = "";
            Console.WriteLine("no password: " + new Rahyab.Rahyab("09120000000", "user", "", "x", "Example").Sender("Hello", new[] { "09121234567" }, ref response) + " " + response);
        }

        private static void Paginate()
        {
            var sorts = new Sorts<int>();
            sorts.Add(true, x => x, true);
            var page = Enumerable.Range(1, 45).AsQueryable().Paginate(3, 20, sorts);
            Console.WriteLine($"page {page.CurrentPage} of {page.PageCount}, {page.RecordCount} records: {string.Join(",", page.Results)}");
        }

        private static void CdnUrl()
        {
            // Mono's System.Web maps config paths against the application's virtual root.
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            HttpContext.Current = new HttpContext(new Request("10.1.2.3"));
            var url = CaldabexHtmlHelper.GetFile(null, "http://cdn.example/File/Browse/", "7", ".pdf", "intro.doc").ToString();
            Console.WriteLine("url: " + url);
            var token = url.Substring("http://cdn.example/File/Browse/".Length);
            Console.WriteLine("decrypted: " + Cryptography.Decrypt(token, "10.1.2.3" + "FILE-KEY-PLACEHOLDER"));
            try
            {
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
            using (var bitmap = new Bitmap(400, 200))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                    graphics.Clear(Color.Red);
                bitmap.Save(source);
            }
            var target = Path.Combine(folder, "thumb.jpg");
            PictureProcessor.Resize(source, target, 100, 100);
            using (var thumb = Image.FromFile(target))
                Console.WriteLine($"resized: {thumb.Width}x{thumb.Height} {(thumb.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg) ? "jpeg" : "other")}");
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The least of a web request CaldabexHtmlHelper reads: the client's address.
        /// </summary>
        private class Request : HttpWorkerRequest
        {
            private readonly string _remoteAddress;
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
