/*
 * Checks each job of the example program by the lines it prints under Mono, through the shared
 * ExampleFixture. Run caches output per job name, so tests that read the same job, such as the two
 * "aras" tests, start the program once and share that output.
 */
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

    /// <summary>
    /// Passes if each expected line occurs anywhere in the output; order and extra output are not
    /// checked.
    /// </summary>
    private void Prints(string job, params string[] lines)
    {
        var output = _example.Run(job);
        foreach (var line in lines)
            Assert.Contains(line, output);
    }

    [Fact]
    public void ArasProvider_adds_signs_in_changes_the_password_and_deletes_a_user()
    {
        Prints("aras", "add: Success with id", "login: Success", "update password: Success", "login with new: Success", "delete: Success");
    }

    [Fact]
    public void ArasProvider_reports_the_services_refusals()
    {
        // Reads the same cached "aras" output as the test above, here looking at the service's
        // refusals.
        Prints("aras", "add again: DublicateUser", "wrong password: InvalidPassword", "login after delete: NotFound");
    }

    [Fact]
    public void RedisCacheManager_stores_reads_and_removes()
    {
        Prints("redis", "stored: Algebra", "contains: True", "after remove: null", "by user: 7 False, 8 True", "collection: Algebra, Geometry, Physics");
    }

    [Fact]
    public void NotificationManager_enqueues_and_QueueConsumer_reads_it_back()
    {
        // The consumer must read back the branch, sender, operation and recipients that were
        // enqueued.
        Prints("queue", "received: branch 3 sender 11 operation 5 to 21,22", "received one: sender 12 operation 6");
    }

    [Fact]
    public void NotificationManager_fetches_filled_templates_and_marks_one_read()
    {
        // The filled template keeps the spacing the job prints, double spaces around the title
        // included.
        Prints("notification", "fetched: 2 total, 2 unread, 1 page", "item 1: New lesson  Algebra  is ready: /lessons/detail/7", "unread after reading one: 1");
    }

    [Fact]
    public void BaseData_creates_reads_updates_bulk_inserts_and_deletes()
    {
        Prints("basedata", "read: Algebra created now", "updated: Algebra II", "bulk ids: 2,3", "all: Algebra II,Geometry,Physics", "exists after delete: False");
    }

    [Fact]
    public void ScormParser_reads_a_manifest()
    {
        Prints("scorm", "organization: Algebra", "item: Lesson one -> r1", "resource: r1 one/index.html");
    }

    [Fact]
    public void Rahyab_sends_single_and_batch_through_the_web_service()
    {
        var output = _example.Run("sms");
        // The send identifiers vary from run to run, so they are matched as digits; the single
        // send has one, the batch two separated by a comma.
        Assert.Matches(@"single: True CHECK_OK \d+\n", output);
        Assert.Matches(@"batch: True CHECK_OK \d+,\d+\n", output);
    }

    [Fact]
    public void PaginateService_sorts_and_pages()
    {
        Prints("paginate", "page 3 of 3, 45 records: 5,4,3,2,1");
    }

    [Fact]
    public void CaldabexHtmlHelper_makes_an_encrypted_cdn_url()
    {
        Prints("cdnurl", "url for 127.0.0.1: http://cdn.example/File/Browse/", "decrypted: /Branch-7/pdf/intro.pdf");
    }

    [Fact]
    public void PictureProcessor_crops_to_the_box_in_the_save_paths_format()
    {
        Prints("picture", "resized: 100x100 jpeg", "over a longer file: as long as a new one", "as images: 100x100 100x100 100x100 100x100");
    }

    [Fact]
    public void Cdn_token_does_not_decrypt_for_another_client_address()
    {
        // A CDN token made for one client address must fail to decrypt for another address.
        Prints("cdnurl", "other ip: CryptographicException");
    }

    [Fact]
    public void Malformed_manifest_is_an_xml_error()
    {
        Prints("scorm", "malformed: XmlException");
    }

    [Fact]
    public void Rahyab_reports_a_rejected_send()
    {
        // A send without a password comes back as False with the reason Rejected.
        Prints("sms", "no password: False Rejected");
    }
}
