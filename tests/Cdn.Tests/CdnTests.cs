/*
 * Every test shares one CdnFixture, so the CDN, its content folder and the tokens are set up once
 * for the class, and each call blocks on .Result. The unzip test changes the shared folder by
 * unpacking course.zip, which removes the zip from disk.
 */
using System.Net;
using Framework.ScormEngine;
using Caldabex.LMS.Framework.ScormEngine;
using File = System.IO.File;
using Xunit;

namespace Cdn.Tests;

/// <summary>
/// One test per CDN job over HTTP against the started CDN, then the rules.
/// </summary>
public class CdnTests : IClassFixture<CdnFixture>
{
    private readonly CdnFixture _cdn;

    public CdnTests(CdnFixture cdn) => _cdn = cdn;

    /// <summary>
    /// The default HttpClient handler follows redirects, so the response is that of the last URL
    /// reached.
    /// </summary>
    private HttpResponseMessage Get(string url) => _cdn.Http.GetAsync(url).Result;

    // The CDN sends the type segment as it is ("txt"), which isn't a valid media type to HttpClient.
    private static string ContentType(HttpResponseMessage response) => response.Content.Headers.NonValidated["Content-Type"].ToString();

    [Fact]
    public void Browse_serves_the_file_of_an_encrypted_url_made_for_this_client()
    {
        var response = Get(_cdn.Tokens["127.0.0.1"]);
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Assert.Equal("pdf", ContentType(response));
        Assert.Equal(CdnFixture.Pdf, response.Content.ReadAsStringAsync().Result);
    }

    [Fact]
    public void Browse_denies_another_clients_url_and_a_tampered_one()
    {
        var tampered = _cdn.Tokens["127.0.0.1"];
        // Replaces the last three characters with AAA, or with BBB when they already are AAA, so
        // the URL always differs: ...xyz becomes ...AAA.
        tampered = tampered.Substring(0, tampered.Length - 3) + (tampered.EndsWith("AAA") ? "BBB" : "AAA");
        foreach (var url in new[] { _cdn.Tokens["10.9.9.9"], tampered })
        {
            var response = Get(url);
            // A denied URL ends in a redirect to Home/AccessDenied, seen here as the final request
            // URI.
            Assert.EndsWith("/Home/AccessDenied", response.RequestMessage!.RequestUri!.AbsolutePath);
            Assert.Contains("Access denied", response.Content.ReadAsStringAsync().Result);
        }
    }

    [Fact]
    public void UnProtectedBrowse_serves_the_file_with_its_type_segment_as_content_type()
    {
        var response = Get("File/UnProtectedBrowse/Branch-1/txt/a.txt");
        Assert.Equal("txt", ContentType(response));
        Assert.Equal("hello", response.Content.ReadAsStringAsync().Result);
    }

    [Fact]
    public void UnProtectedScormBrowse_serves_the_file_as_octet_stream()
    {
        var response = Get("File/UnProtectedScormBrowse/Branch-1/txt/a.txt");
        Assert.Equal("application/octet-stream", response.Content.Headers.ContentType?.MediaType);
        Assert.Equal("hello", response.Content.ReadAsStringAsync().Result);
    }

    [Fact]
    public void Home_and_AccessDenied_pages_render()
    {
        Assert.Contains("Caldabex distributed CDN", Get("Home/Home").Content.ReadAsStringAsync().Result);
        Assert.Contains("Access denied", Get("Home/AccessDenied").Content.ReadAsStringAsync().Result);
    }

    [Fact]
    public void UnzipFile_unpacks_a_scorm_zip_whose_manifest_the_Api_reads()
    {
        // The folder is sent with a backslash, and the zip is gone from disk once it has been
        // unpacked.
        _cdn.Soap("Scorms/ScormService.svc", "IScormService", "UnzipFile", @"<path>Branch-1\zip</path><file>course.zip</file>");
        Assert.False(File.Exists(Path.Combine(_cdn.Content, "Branch-1", "zip", "course.zip")));
        // As the Api's ScormController does: the manifest of the unpacked package, read from the CDN.
        var folder = ScormHelper.ScormUrlgenerator(_cdn.Http.BaseAddress!.ToString(), 1, "zip", "course.zip");
        // Parse is given the manifest's URL on the CDN, so this checks that the unpacked files are
        // served there.
        var manifest = new ScormParser().Parse($"{folder}/imsmanifest.xml");
        Assert.Equal("Geometry", manifest.Organizations[0].Title);
        Assert.Equal("angles.html", manifest.Resources[0].HRef);
        Assert.Equal("<p>angles</p>", Get($"{folder}/angles.html").Content.ReadAsStringAsync().Result);
    }

    [Fact]
    public void GetDirectorySize_sums_the_files_of_a_branch_folder()
    {
        // Branch-7 holds only intro.pdf, whose 14 ASCII characters make 14 bytes, so the sum here
        // is 14.
        var expected = new DirectoryInfo(Path.Combine(_cdn.Content, "Branch-7")).EnumerateFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
        var answer = _cdn.Soap("FileSizes/FileSizesService.svc", "IFileSizesService", "GetDirectorySize", "<Folderpatch>Branch-7</Folderpatch>");
        Assert.Contains($"<GetDirectorySizeResult>{expected}</GetDirectorySizeResult>", answer);
        // A folder that does not exist answers -1 rather than a SOAP fault.
        var missing = _cdn.Soap("FileSizes/FileSizesService.svc", "IFileSizesService", "GetDirectorySize", "<Folderpatch>Branch-404</Folderpatch>");
        Assert.Contains("<GetDirectorySizeResult>-1</GetDirectorySizeResult>", missing);
    }

    [Fact]
    public void A_path_escaping_the_branch_folder_is_refused()
    {
        // The two URLs climb out of the branch folder with an encoded backslash (%5C) and an
        // encoded slash (%2F). Neither may return OK or any body holding Web.config's
        // <appSettings>.
        foreach (var url in new[] { @"File/UnProtectedBrowse/Branch-1/txt/..%5C..%5CWeb.config", "File/UnProtectedBrowse/Branch-1/txt/..%2F..%2FWeb.config" })
        {
            var response = Get(url);
            Assert.NotEqual(HttpStatusCode.OK, response.StatusCode);
            Assert.DoesNotContain("<appSettings>", response.Content.ReadAsStringAsync().Result);
        }
    }

    [Fact]
    public void A_file_that_is_not_there_is_an_error()
    {
        Assert.False(Get("File/UnProtectedBrowse/Branch-1/txt/missing.txt").IsSuccessStatusCode);
    }
}
