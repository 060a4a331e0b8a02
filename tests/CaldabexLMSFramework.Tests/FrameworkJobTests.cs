using Xunit;

namespace CaldabexLMSFramework.Tests;

/// <summary>
/// One test per 008 job, each through the example program's output under Mono, then the rules
/// the jobs rest on.
/// </summary>
public class FrameworkJobTests : IClassFixture<ExampleFixture>
{
    private readonly ExampleFixture _example;

    public FrameworkJobTests(ExampleFixture example) => _example = example;

    [Fact]
    public void RedisCacheManager_stores_reads_and_removes()
    {
        var output = _example.Run("redis");
        Assert.Contains("stored: Algebra", output);
        Assert.Contains("contains: True", output);
        Assert.Contains("after remove: null", output);
    }

    [Fact]
    public void NotificationManager_enqueues_and_QueueConsumer_reads_it_back()
    {
        Assert.Contains("received: branch 3 sender 11 operation 5 to 21,22", _example.Run("queue"));
    }

    [Fact]
    public void NotificationManager_fetches_filled_templates_and_marks_one_read()
    {
        var output = _example.Run("notification");
        Assert.Contains("fetched: 2 total, 2 unread, 1 page", output);
        Assert.Contains("item 1: new lesson  algebra  is ready: /lessons/detail/7", output);
        Assert.Contains("unread after reading one: 1", output);
    }

    [Fact]
    public void BaseData_creates_reads_updates_bulk_inserts_and_deletes()
    {
        var output = _example.Run("basedata");
        Assert.Contains("read: Algebra created now", output);
        Assert.Contains("updated: Algebra II", output);
        Assert.Contains("bulk ids: 2,3", output);
        Assert.Contains("all: Algebra II,Geometry,Physics", output);
        Assert.Contains("exists after delete: False", output);
    }

    [Fact]
    public void ScormParser_reads_a_manifest()
    {
        var output = _example.Run("scorm");
        Assert.Contains("organization: Algebra", output);
        Assert.Contains("item: Lesson one -> r1", output);
        Assert.Contains("resource: r1 one/index.html", output);
    }

    [Fact]
    public void Rahyab_sends_single_and_batch_through_the_web_service()
    {
        var output = _example.Run("sms");
        Assert.Matches(@"single: True CHECK_OK \d+\n", output);
        Assert.Matches(@"batch: True CHECK_OK \d+,\d+\n", output);
    }

    [Fact]
    public void PaginateService_sorts_and_pages()
    {
        Assert.Contains("page 3 of 3, 45 records: 5,4,3,2,1", _example.Run("paginate"));
    }

    [Fact]
    public void CaldabexHtmlHelper_makes_an_encrypted_cdn_url()
    {
        var output = _example.Run("cdnurl");
        Assert.Contains("url for 127.0.0.1: http://cdn.example/File/Browse/", output);
        Assert.Contains("decrypted: /Branch-7/pdf/intro.pdf", output);
    }

    [Fact]
    public void PictureProcessor_crops_to_the_box_in_the_save_paths_format()
    {
        Assert.Contains("resized: 100x100 jpeg", _example.Run("picture"));
    }

    [Fact]
    public void Cdn_token_does_not_decrypt_for_another_client_address()
    {
        Assert.Contains("other ip: CryptographicException", _example.Run("cdnurl"));
    }

    [Fact]
    public void Malformed_manifest_is_an_xml_error()
    {
        Assert.Contains("malformed: XmlException", _example.Run("scorm"));
    }

    [Fact]
    public void Rahyab_reports_a_rejected_send()
    {
        Assert.Contains("no password: False Rejected", _example.Run("sms"));
    }
}
