/*
 * Builds a temporary content folder, starts the CDN on it through run-cdn.sh on a free port, and
 * waits until Home/Home answers OK. It then runs the example program under Mono with the cdnurl
 * argument. The encrypted Browse URLs it prints are kept in Tokens, keyed by the client address
 * each was made for. Soap posts SOAP 1.1 envelopes through the same HttpClient, and Dispose kills
 * the CDN's process tree and deletes the folder.
 */
using System.Diagnostics;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Cdn.Tests;

/// <summary>
/// A content folder with branch files and a SCORM zip, the CDN started on it by run-cdn.sh, and the
/// encrypted URLs 008's CaldabexHtmlHelper makes (through the example program under Mono).
/// </summary>
public sealed class CdnFixture : IDisposable
{
    public const string Pdf = "%PDF-1.4 intro";
    private readonly Process _cdn;

    public string Content { get; }
    public HttpClient Http { get; }
    public Dictionary<string, string> Tokens { get; } = new();

    public CdnFixture()
    {
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "Enterprise.sln")))
            root = Path.GetDirectoryName(root)!;
        // The build configuration is the folder above the test output folder, so
        // .../bin/Release/<framework>/ gives Release. The example exe is looked up under that same
        // configuration.
        var configuration = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)).Parent!.Name;

        // ScormService drops every '.' of its folder path, so the folder name has none.
        Content = Path.Combine(Path.GetTempPath(), "cdn" + Guid.NewGuid().ToString("N"));
        Write("Branch-1/txt/a.txt", "hello");
        Write("Branch-7/pdf/intro.pdf", Pdf);
        Directory.CreateDirectory(Path.Combine(Content, "Branch-1", "zip"));
        // The zip holds a SCORM 1.2 manifest with one organization titled Geometry and one
        // resource, angles.html, which the unzip test reads back from the CDN.
        using (var zip = ZipFile.Open(Path.Combine(Content, "Branch-1", "zip", "course.zip"), ZipArchiveMode.Create))
        {
            using (var writer = new StreamWriter(zip.CreateEntry("imsmanifest.xml").Open()))
                writer.Write(@"<?xml version=""1.0""?>
<manifest identifier=""course"" version=""1.0"" xmlns=""http://www.imsproject.org/xsd/imscp_rootv1p1p2"" xmlns:adlcp=""http://www.adlnet.org/xsd/adlcp_rootv1p2"">
  <metadata><schema>ADL SCORM</schema><schemaversion>1.2</schemaversion></metadata>
  <organizations default=""o""><organization identifier=""o""><title>Geometry</title>
    <item identifier=""i"" identifierref=""r""><title>Angles</title></item></organization></organizations>
  <resources><resource identifier=""r"" type=""webcontent"" adlcp:scormtype=""sco"" href=""angles.html""/></resources>
</manifest>");
            using (var writer = new StreamWriter(zip.CreateEntry("angles.html").Open()))
                writer.Write("<p>angles</p>");
        }

        var port = FreePort();
        _cdn = Start("bash", $"\"{Path.Combine(root, "005_CaldabexDistributedCdn", "run-cdn.sh")}\" {port} \"{Content}\"");
        Http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}/"), Timeout = TimeSpan.FromSeconds(100) };
        // Polls up to 300 times, 200 ms apart, which is about a minute. A refused connection
        // surfaces through .Result as an AggregateException and is retried; if the CDN never
        // answers OK, the constructor carries on anyway.
        for (var i = 0; i < 300; i++, Thread.Sleep(200))
        {
            try
            {
                if (Http.GetAsync("Home/Home").Result.StatusCode == HttpStatusCode.OK)
                    break;
            }
            catch (AggregateException) { }
        }

        using var example = Start("mono", $"\"{Path.Combine(root, "008_CaldabexLMSFramework", "Example", "bin", configuration, "net48", "Caldabex.LMS.Framework.Example.exe")}\" cdnurl");
        // Output is read to its end before WaitForExit so the program cannot stall on a full pipe.
        // "url for " is 8 characters, so the key runs from there to the first colon.
        foreach (var line in example.StandardOutput.ReadToEnd().Split('\n'))
            if (line.StartsWith("url for "))
                Tokens[line.Substring(8, line.IndexOf(':') - 8)] = line.Substring(line.IndexOf("/File/Browse/", StringComparison.Ordinal) + 1).Trim();
        example.WaitForExit();
    }

    private void Write(string path, string text)
    {
        var file = Path.Combine(Content, path);
        Directory.CreateDirectory(Path.GetDirectoryName(file)!);
        File.WriteAllText(file, text);
    }

    /// <summary>
    /// Port 0 lets the system pick a free port, which is released again for the CDN to bind.
    /// </summary>
    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private static Process Start(string file, string arguments) => Process.Start(new ProcessStartInfo(file, arguments)
    {
        RedirectStandardOutput = true,
        UseShellExecute = false
    })!;

    /// <summary>
    /// Calls an operation of one of the CDN's WCF services (basicHttpBinding, SOAP 1.1).
    /// </summary>
    public string Soap(string service, string contract, string operation, string arguments)
    {
        // arguments go in as raw XML inside the operation element, in the tempuri.org namespace
        // that the SOAPAction header also uses. A non-success status fails the test with the
        // response body as the message.
        var body = $@"<s:Envelope xmlns:s=""http://schemas.xmlsoap.org/soap/envelope/""><s:Body><{operation} xmlns=""http://tempuri.org/"">{arguments}</{operation}></s:Body></s:Envelope>";
        var request = new HttpRequestMessage(HttpMethod.Post, service) { Content = new StringContent(body, System.Text.Encoding.UTF8, "text/xml") };
        request.Headers.Add("SOAPAction", $"\"http://tempuri.org/{contract}/{operation}\"");
        var response = Http.SendAsync(request).Result;
        var text = response.Content.ReadAsStringAsync().Result;
        Assert.True(response.IsSuccessStatusCode, text);
        return text;
    }

    public void Dispose()
    {
        Http.Dispose();
        _cdn.Kill(true);
        _cdn.WaitForExit();
        Directory.Delete(Content, true);
    }
}
