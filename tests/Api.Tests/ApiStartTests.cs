/*
 * Checks what the Api serves once started, over HTTP against the shared fixture: Swagger
 * documents, public settings, languages, cached resource values, access-controlled lists and the
 * home page. Tests read the JSON each endpoint returns and pick entries with the Item helper. They
 * compare these with rows seeded in the database or inserted by the test itself.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Dapper;
using Framework.Enums;

namespace Api.Tests;

/// <summary>The jobs of the Api's start, through its HTTP surface.</summary>
[Collection(ApiCollection.Name)]
public class ApiStartTests(ApiFixture api)
{
    /// <summary>
    /// Single throws unless exactly one element's property equals the value, so a missing or
    /// duplicated entry fails the test. ToString lets number-valued properties be matched as text
    /// too.
    /// </summary>
    private static JsonElement Item(JsonElement items, string name, string value) =>
        items.EnumerateArray().Single(a => a.GetProperty(name).ToString() == value);

    [Fact]
    public async Task Swagger_serves_its_UI_and_documents()
    {
        var client = api.Anonymous();
        Assert.Contains("swagger-ui", await client.GetStringAsync("/swagger/index.html"));
        // The UI document must list the GetSettingList path. Each of the other two documents must
        // carry a title equal to its own name.
        var ui = await ApiFixture.GetJson(client, "/swagger/UI/swagger.json");
        Assert.True(ui.GetProperty("paths").TryGetProperty("/api/Setting/GetSettingList", out _));
        foreach (var document in new[] { "WelrinixApi", "WelrinixApiForZendavex" })
            Assert.Equal(document, (await ApiFixture.GetJson(client, $"/swagger/{document}/swagger.json")).GetProperty("info").GetProperty("title").GetString());
    }

    [Fact]
    public async Task Setting_list_gives_the_front_the_settings_without_credentials()
    {
        var items = (await ApiFixture.GetJson(api.Anonymous(), "/api/Setting/GetSettingList")).GetProperty("settingItems");
        Assert.Equal("Enterprise LMS", Item(items, "settingName", "WebsiteTitle").GetProperty("settingValue").GetString());
        // ^.{6,}$ accepts any text of six or more characters.
        Assert.Equal("^.{6,}$", Item(items, "settingName", "PasswordRegex").GetProperty("settingValue").GetString());
        // The list is served to anonymous clients, so ApiToken and SmtpPassword must not appear in
        // it.
        Assert.DoesNotContain(items.EnumerateArray(), a => a.GetProperty("settingName").GetString() is "ApiToken" or "SmtpPassword");
    }

    [Fact]
    public async Task Registration_fields_info_comes_from_the_settings()
    {
        var info = await ApiFixture.GetJson(api.Admin(), "/api/Setting/GetRegisterationFieldsInfo");
        using var connection = api.Open();
        // The Student role id is read from the Role table, so the comparison holds whatever id the
        // seed gave the role.
        Assert.Equal(connection.QuerySingle<int>("SELECT RoleId FROM Membership.Role WHERE Name = 'Student'"), info.GetProperty("defaultRoleForRegister").GetInt32());
        Assert.Equal(1, info.GetProperty("defaultDepartment").GetInt32());
        Assert.True(info.GetProperty("messageResponse").GetProperty("success").GetBoolean());
    }

    [Fact]
    public async Task Languages_are_listed_and_one_is_set_in_the_cookie()
    {
        var client = api.Anonymous();
        var languages = (await ApiFixture.GetJson(client, "/api/Language/GetLanguageList")).GetProperty("languages");
        // Exactly languages 1 and 2 are expected, in that order.
        Assert.Equal(new[] { 1, 2 }, languages.EnumerateArray().Select(a => a.GetProperty("languageId").GetInt32()));

        var set = await client.PostAsJsonAsync("/api/Language/SetLanguage", new { languageId = 2 });
        Assert.Contains(set.Headers.GetValues("Set-Cookie"), a => a.StartsWith("Language=2;"));
        // An unknown id 9 writes no cookie and answers NOT_FOUND inside messageResponse.
        var unknown = await client.PostAsJsonAsync("/api/Language/SetLanguage", new { languageId = 9 });
        Assert.False(unknown.Headers.Contains("Set-Cookie"));
        Assert.Equal((int)EBaseMessageStatusCode.NOT_FOUND, (await unknown.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("messageResponse").GetProperty("statusCode").GetInt32());
    }

    [Fact]
    public async Task Resource_values_of_a_language_are_listed()
    {
        var items = (await ApiFixture.GetJson(api.Anonymous(), "/api/ResourceValue/GetResourceValueLanguage/2")).GetProperty("items");
        Assert.Equal("Access denied", Item(items, "resourceKey", "AccessDenied").GetProperty("value").GetString());
    }

    [Fact]
    public async Task Faq_list_is_for_a_signed_in_user()
    {
        using (var connection = api.Open())
            connection.Execute("INSERT INTO Faq.Faq (QuestionText, Answer, UserCreatorId, BranchId, CreateDateTime) VALUES ('How do I sign in?', 'With your user name.', 1, 1, GETDATE())");

        var items = (await ApiFixture.GetJson(api.Admin(), "/api/Faq/GetFaqList")).GetProperty("items");
        Assert.Equal("With your user name.", Item(items, "questionText", "How do I sign in?").GetProperty("answer").GetString());
        // Three callers get three results: the admin sees the answer and an anonymous client gets
        // the message err_Access_Denied. A signed-in user created with no roles gets the
        // AccessDenied status code.
        Assert.Equal("err_Access_Denied", (await ApiFixture.GetJson(api.Anonymous(), "/api/Faq/GetFaqList")).GetProperty("message").GetString());
        var stranger = api.CreateUser("faq-stranger");
        var denied = await ApiFixture.GetJson(api.SignedIn(stranger, "faq-stranger"), "/api/Faq/GetFaqList");
        Assert.Equal((int)EBaseMessageStatusCode.AccessDenied, denied.GetProperty("messageResponse").GetProperty("statusCode").GetInt32());
    }

    [Fact]
    public async Task Disabled_modules_of_the_branch_are_listed()
    {
        using var connection = api.Open();
        // DisabledModuleId is fixed at 1, so the row is deleted in finally to allow the insert
        // again. Assert.Single also requires it to be the branch's only disabled module.
        connection.Execute("INSERT INTO Basic.DisabledModule (DisabledModuleId, ModuleId, BranchId, CreateDateTime) VALUES (1, 36, 1, GETDATE())");
        try
        {
            var items = (await ApiFixture.GetJson(api.Anonymous(), "/api/DisabledModule/GetDisabledModule")).GetProperty("items");
            Assert.Equal("Repository", Assert.Single(items.EnumerateArray()).GetProperty("moduleTitle").GetString());
        }
        finally
        {
            connection.Execute("DELETE FROM Basic.DisabledModule WHERE ModuleId = 36");
        }
    }

    [Fact]
    public async Task Cache_is_read_and_cleared_by_key_and_all()
    {
        var client = api.Anonymous();
        // The key has the same Api-BranchId:1- prefix as the captcha entries. Reading it right
        // after the resource request shows that request filled the cache.
        const string key = "Api-BranchId:1-GetResourceValueLanguage:Language:2", token = "token=local-api-token";
        async Task<string> Read() => await client.GetStringAsync($"/api/Cache/ReadCacheByKey?cacheKey={key}&{token}");

        await client.GetStringAsync("/api/ResourceValue/GetResourceValueLanguage/2");
        Assert.Contains("Access denied", await Read());
        await client.PostAsync($"/api/Cache/ClearCacheByKey?cacheKey={key}&{token}", null);
        // A cleared key reads back as the JSON text null.
        Assert.Equal("null", await Read());

        await client.GetStringAsync("/api/ResourceValue/GetResourceValueLanguage/2");
        var cleared = await client.PostAsync($"/api/Cache/ClearCache?{token}", null);
        Assert.True((await cleared.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("success").GetBoolean());
        // ClearCache empties more than one key: the same key, filled again by the resource
        // request, reads null after it.
        Assert.Equal("null", await Read());

        var refused = await client.PostAsync("/api/Cache/ClearCache?token=wrong", null);
        // A wrong token is refused with the Login status code.
        Assert.Equal((int)EBaseMessageStatusCode.Login, (await refused.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("messageResponse").GetProperty("statusCode").GetInt32());
    }

    [Fact]
    public async Task Home_page_carries_the_branch_site_title_and_logo()
    {
        // The page carries the same Enterprise LMS title the WebsiteTitle setting holds, and a
        // logo URL under Branch-1.
        var page = await api.Anonymous().GetStringAsync("/");
        Assert.Contains("<title>Enterprise LMS</title>", page);
        Assert.Contains("http://127.0.0.1:5020/Branch-1/png/logo.png", page);
    }
}
