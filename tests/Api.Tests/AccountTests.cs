/*
 * Drives the Api's AccountController end to end over HTTP. Each test creates its own user through
 * the User helper, and most requests go from fresh anonymous clients whose cookie containers are
 * separate. Results are read through the shared Is, UserId and Succeeded helpers on the JSON
 * bodies. They are also checked by querying the database directly and reading back from the ARAS,
 * mail and activity-log servers. The fixture is shared by the whole collection and its rows and
 * settings persist, so each test that changes a setting makes a matching reset call in a finally
 * block.
 */
using System.Net;
using System.Text.Json;
using Dapper;
using Framework.Cache;
using Framework.Enums;
using static Api.Tests.MembershipServers;
using static Framework.Enums.EBaseMessageStatusCode;

namespace Api.Tests;

/// <summary>Sign-in and accounts (AccountController) through the Api, against ARAS, SMTP, LDAP and SSO servers.</summary>
[Collection(ApiCollection.Name)]
public class AccountTests(ApiFixture api, MembershipServers servers) : IClassFixture<MembershipServers>
{
    /// <summary>
    /// Runs for every test, since xUnit makes a new instance of the class per test. The result
    /// serves the ARAS, mail and activity-log checks, and the same call is repeated after the ARAS
    /// URL is changed.
    /// </summary>
    private readonly MembershipServers _servers = servers.For(api);

    /// <summary>A user of branch 1 with the password and an e-mail address of its own name.</summary>
    private int User(string name, string password = "Secret@1", bool active = true)
    {
        // CreateUser already puts the user on branch 1 with the Student role on branch entity 1
        // and IsActive set to 1. The update below is what lets a test turn IsActive off, as the
        // inactive-user test does.
        var userId = api.CreateUser(name, ("Student", EEntityType.Branch, 1));
        SetPassword(api, userId, password);
        using var connection = api.Open();
        connection.Execute("UPDATE Membership.[User] SET Email = @email, IsActive = @active WHERE UserId = @userId", new { email = $"{name}@127.0.0.1", active, userId });
        return userId;
    }

    /// <summary>
    /// otpCode is an object defaulting to null, so the one-time-code test can pass an int while
    /// other logins send a null code.
    /// </summary>
    private static Task<JsonElement> Login(HttpClient client, string userName, string password, object otpCode = null) =>
        Post(client, "/api/Account/Login", new { userName, password, otpCode });

    [Fact]
    public async Task Login_signs_in_checks_ARAS_and_logs_the_activity()
    {
        _servers.StartRabbit();
        var userId = User("acc-login");
        var client = api.Anonymous();
        // This first call's result is discarded; only the call made after the login is searched
        // for a LoginToSystem entry with this user's id.
        _servers.ActivityLogs();

        var login = await Login(client, "acc-login", "Secret@1");
        Assert.Equal(userId, UserId(login));
        Assert.True(Succeeded(login));
        // CheckLoginUser on the same client shows the login left a sign-in in the client's
        // cookies, not only an id in the response body.
        var check = await ApiFixture.GetJson(client, "/api/Account/CheckLoginUser");
        Assert.Equal(userId, UserId(check));
        Assert.Contains(_servers.ActivityLogs(), a => a.GetProperty("EntityId").GetInt32() == userId
                                                       && a.GetProperty("ActivityLogType").GetInt32() == (int)ERabbitMqActivityLogType.LoginToSystem);

        // ARAS did not know the user: the Api added him, so ARAS now checks his password first.
        using (var aras = _servers.Aras())
            Assert.Equal(1, aras.QuerySingle<int>("SELECT COUNT(*) FROM Membership.UserInfo WHERE Username = 'acc-login'"));
        // With the user now in ARAS, a wrong password is refused and the right one still accepted.
        // The admin seeded with the database also signs in.
        Is(UsernameOrPasswordIncorect, await Login(api.Anonymous(), "acc-login", "Wrong@1"));
        Assert.Equal(userId, UserId(await Login(api.Anonymous(), "acc-login", "Secret@1")));
        Assert.Equal(api.AdminId, UserId(await Login(api.Anonymous(), "admin", "Admin@123")));
        // A second user's password holds <, > and &, and it must still sign in, so these markup
        // characters pass through the password check intact.
        var markup = User("acc-markup", "Se<c>&1");
        Assert.Equal(markup, UserId(await Login(api.Anonymous(), "acc-markup", "Se<c>&1")));
    }

    [Fact]
    public async Task Login_is_refused_when_ARAS_cannot_be_reached()
    {
        User("acc-noaras");
        // Nothing answers on port 1 of the loopback address, so the check fails and login reports
        // ErrorWhileCheckingUsernameAndPassword rather than a wrong-password code.
        SetSettings(api, ("ArasUrl", "http://127.0.0.1:1"));
        try
        {
            Is(ErrorWhileCheckingUsernameAndPassword, await Login(api.Anonymous(), "acc-noaras", "Secret@1"));
        }
        finally
        {
            // Repeats the field initializer's call in finally, whether or not the assertion held,
            // after ArasUrl was pointed at port 1.
            _servers.For(api);
        }
    }

    [Fact]
    public async Task Captcha_image_is_given_and_its_text_checked_at_login()
    {
        User("acc-captcha");
        var client = api.Anonymous();
        // Fetches a captcha for a new id. The body is a base64 PNG, whose signature has the ASCII
        // letters PNG at bytes 1 to 3. The expected text is read straight from the cache entry
        // keyed by branch 1 and the id.
        async Task<(Guid Id, string Text)> Captcha()
        {
            var id = Guid.NewGuid();
            var image = Convert.FromBase64String(await client.GetStringAsync($"/api/Account/GetCaptcha?id={id}"));
            Assert.Equal("PNG", System.Text.Encoding.ASCII.GetString(image, 1, 3));
            return (id, api.GetService<ICacheManager>().Read<string>($"Api-BranchId:1-Captcha:{id}"));
        }

        SetSettings(api, ("CaptchaActiveStatus", "true"));
        try
        {
            var (id, text) = await Captcha();
            // Appending 0 makes the answer wrong by one character. The cache entry is gone
            // afterwards, so a failed attempt uses the captcha up and the next login needs a new
            // one.
            var wrong = await Post(client, "/api/Account/Login", new { userName = "acc-captcha", password = "Secret@1", captchaId = id, captchaValue = text + "0" });
            Is(CaptchaInvalid, wrong);
            Assert.Null(api.GetService<ICacheManager>().Read<string>($"Api-BranchId:1-Captcha:{id}"));
            (id, text) = await Captcha();
            var right = await Post(client, "/api/Account/Login", new { userName = "acc-captcha", password = "Secret@1", captchaId = id, captchaValue = text });
            Assert.True(Succeeded(right));
        }
        finally
        {
            SetSettings(api, ("CaptchaActiveStatus", "false"));
        }
    }

    [Fact]
    public async Task Failed_logins_lock_the_user_until_the_lock_runs_out_and_an_inactive_user_is_refused()
    {
        var userId = User("acc-lock");
        // Attempts 1 to 4 with a wrong password get the ordinary refusal. The fifth reaches the
        // limit and answers UserIsLocked, and while locked even the right password is refused.
        for (var i = 1; i < 5; i++) // MaximumAllowedCountForLock 5 within 10 minutes, then LockDurationByMinutes 10
            Is(UsernameOrPasswordIncorect, await Login(api.Anonymous(), "acc-lock", "Wrong@1"));
        Is(UserIsLocked, await Login(api.Anonymous(), "acc-lock", "Wrong@1"));
        Is(UserIsLocked, await Login(api.Anonymous(), "acc-lock", "Secret@1"));

        // Moving StatusEndDate a minute into the past ends the lock without waiting out its
        // duration, and the right password then signs in.
        using (var connection = api.Open())
            connection.Execute("UPDATE Membership.UserStatus SET StatusEndDate = DATEADD(minute, -1, GETDATE()) WHERE UserId = @userId", new { userId });
        Assert.Equal(userId, UserId(await Login(api.Anonymous(), "acc-lock", "Secret@1")));

        User("acc-inactive", active: false);
        Is(UserIsNotActive, await Login(api.Anonymous(), "acc-inactive", "Secret@1"));
        // An unknown user name gets the same UsernameOrPasswordIncorect as a wrong password.
        Is(UsernameOrPasswordIncorect, await Login(api.Anonymous(), "acc-nobody", "Secret@1"));
    }

    [Fact]
    public async Task Logout_ends_the_sign_in()
    {
        var userId = User("acc-logout");
        // SignedIn places a token in the Token cookie directly, so this test does not go through
        // Login.
        var client = api.SignedIn(userId, "acc-logout");
        Assert.Equal(userId, UserId(await ApiFixture.GetJson(client, "/api/Account/CheckLoginUser")));

        Is(Successfull, await Post(client, "/api/Account/Logout", new { }));
        // After logout the same client's CheckLoginUser answers IncorectInformation, and a second
        // Logout answers with the Login status code.
        Is(IncorectInformation, await ApiFixture.GetJson(client, "/api/Account/CheckLoginUser"));
        Is(EBaseMessageStatusCode.Login, await Post(client, "/api/Account/Logout", new { }));
    }

    [Fact]
    public async Task Password_is_recovered_by_e_mail_and_changed_once_with_its_code()
    {
        var userId = User("acc-recover");
        var client = api.Anonymous();
        // An address with no user gives EmailIsNotExist. The known address returns the identity
        // code in the body, and the mail sent to it carries that code in a /recoverpassword/ link.
        Is(EmailIsNotExist, await Post(client, "/api/Account/RecoveryPassword", new { email = "nobody@127.0.0.1" }));

        var recovery = await Post(client, "/api/Account/RecoveryPassword", new { email = "acc-recover@127.0.0.1" });
        Is(EmailIsExist, recovery);
        var code = recovery.GetProperty("identityCode").GetString();
        Assert.Contains("/recoverpassword/" + code, _servers.Mail("acc-recover@127.0.0.1"));
        Is(Success, await Post(client, "/api/Account/CheckRecovePassword", new { identityCode = code }));

        // Two characters fail the PasswordRegex setting ^.{6,}$, which needs at least six. The
        // valid change then uses the code up, so checking it again reports it expired.
        Is(PasswordIsNotValid, await Post(client, "/api/Account/ChangePassword", new { identityCode = code, password = "12" }));
        Is(Success, await Post(client, "/api/Account/ChangePassword", new { identityCode = code, password = "Renewed@1" }));
        Is(IdentityCodeIsExpired, await Post(client, "/api/Account/CheckRecovePassword", new { identityCode = code }));
        Assert.Equal(userId, UserId(await Login(api.Anonymous(), "acc-recover", "Renewed@1")));

        // A fresh code is requested and TokenCreationDate is moved 31 minutes back, after which
        // ChangePassword refuses the code as expired.
        code = (await Post(client, "/api/Account/RecoveryPassword", new { email = "acc-recover@127.0.0.1" })).GetProperty("identityCode").GetString();
        using (var connection = api.Open())
            connection.Execute("UPDATE Membership.[User] SET TokenCreationDate = DATEADD(minute, -31, GETDATE()) WHERE UserId = @userId", new { userId });
        Is(IdentityCodeIsExpired, await Post(client, "/api/Account/ChangePassword", new { identityCode = code, password = "Again@123" }));
    }

    [Fact]
    public async Task Login_by_token_signs_in_with_the_code_once()
    {
        var userId = User("acc-token");
        var client = api.Anonymous();
        // The identity code from RecoveryPassword serves as a login token. Used once, it signs
        // this client in; a second use from another client is refused.
        var code = (await Post(client, "/api/Account/RecoveryPassword", new { email = "acc-token@127.0.0.1" })).GetProperty("identityCode").GetString();

        Is(Successfull, await Post(client, "/api/Account/LoginByToken", new { identityCode = code }));
        Assert.Equal(userId, UserId(await ApiFixture.GetJson(client, "/api/Account/CheckLoginUser")));
        Is(IncorectInformation, await Post(api.Anonymous(), "/api/Account/LoginByToken", new { identityCode = code }));
    }

    [Fact]
    public async Task One_time_code_is_e_mailed_and_checked_at_the_second_step()
    {
        var userId = User("acc-otp");
        // Setting ActiveTimeOtpCodeByMinutes to 2 makes login require a code. The finally block
        // sets it back to 0.
        SetSettings(api, ("ActiveTimeOtpCodeByMinutes", "2"));
        try
        {
            // Logs in without a code, reads the code the Api stored on the user row, and checks
            // the e-mail shows it inside h4 tags.
            async Task<int> SendCode()
            {
                Is(OtpCodeIsSent, await Login(api.Anonymous(), "acc-otp", "Secret@1"));
                using var connection = api.Open();
                var code = connection.QuerySingle<int>("SELECT OtpCode FROM Membership.[User] WHERE UserId = @userId", new { userId });
                Assert.Contains($"<h4>{code}</h4>", _servers.Mail("acc-otp@127.0.0.1"));
                return code;
            }

            var code = await SendCode();
            // A login without a code while one is outstanding again answers OtpCodeIsSent. The
            // code plus one is refused, and the real code signs in.
            Is(OtpCodeIsSent, await Login(api.Anonymous(), "acc-otp", "Secret@1"));
            Is(OtpCodeIsInvalid, await Login(api.Anonymous(), "acc-otp", "Secret@1", code + 1));
            Assert.Equal(userId, UserId(await Login(api.Anonymous(), "acc-otp", "Secret@1", code)));

            code = await SendCode();
            using (var connection = api.Open())
            {
                // Two OtpCodeLog rows are expected, though the extra login after the first
                // SendCode also answered OtpCodeIsSent. OtpExpireDate is then moved a minute back,
                // so the latest code is refused as expired.
                Assert.Equal(2, connection.QuerySingle<int>("SELECT COUNT(*) FROM Membership.OtpCodeLog WHERE UserId = @userId", new { userId }));
                connection.Execute("UPDATE Membership.[User] SET OtpExpireDate = DATEADD(minute, -1, GETDATE()) WHERE UserId = @userId", new { userId });
            }
            Is(OtpCodeIsExpired, await Login(api.Anonymous(), "acc-otp", "Secret@1", code));
        }
        finally
        {
            SetSettings(api, ("ActiveTimeOtpCodeByMinutes", "0"));
        }
    }

    [Fact]
    public async Task Register_adds_a_waiting_user_by_the_settings_rules()
    {
        var client = api.Anonymous();
        // The first name is given in languages 1 and 2 and the last name only in language 1. The
        // stored FirstName is expected to be the language-1 value Reg.
        object Body(string username, string password) => new
        {
            username, password, email = $"{username}@127.0.0.1",
            firstNameList = new[] { new { languageId = 1, value = "Reg" }, new { languageId = 2, value = "Reg-en" } },
            lastNameList = new[] { new { languageId = 1, value = "Ister" } }
        };
        // With RegitrationButtonActiveStatus off, registering is refused. Nothing is stored, since
        // the same user name registers without a duplicate error once the setting is on.
        Is(RegistrationButtonActiveStatusIsInActive, await Post(client, "/api/Account/Register", Body("acc-reg", "Reg@1234")));

        SetSettings(api, ("RegitrationButtonActiveStatus", "true"));
        try
        {
            var registered = await Post(client, "/api/Account/Register", Body("acc-reg", "Reg@1234"));
            var userId = UserId(registered);
            using (var connection = api.Open())
            {
                // The registered user is stored unconfirmed with CreateType External, the Student
                // role on entity type 1 entity 1, and department 1. These are the same defaults
                // GetRegisterationFieldsInfo reports.
                var user = connection.QuerySingle("SELECT FirstName, LastName, IsEmailConfirmed, CreateType FROM Membership.[User] WHERE UserId = @userId", new { userId });
                Assert.Equal(("Reg", "Ister", false, (int)ESource.External), ((string)user.FirstName, (string)user.LastName, (bool)user.IsEmailConfirmed, (int)user.CreateType));
                Assert.Equal("Student", connection.QuerySingle<string>(
                    "SELECT r.Name FROM Membership.UserRole ur JOIN Membership.Role r ON r.RoleId = ur.RoleId WHERE ur.UserId = @userId AND ur.EntityType = 1 AND ur.EntityId = 1", new { userId }));
                Assert.Equal(1, connection.QuerySingle<int>("SELECT DepartmentId FROM Department.UserDepartment WHERE UserId = @userId", new { userId }));
            }
            Assert.Contains("http://127.0.0.1:5000", _servers.Mail("acc-reg@127.0.0.1"));

            // Registering the same user name again gives DuplicatedRecord, and while the e-mail is
            // unconfirmed, login answers UserNotConfirmed.
            Is(DuplicatedRecord, await Post(client, "/api/Account/Register", Body("acc-reg", "Reg@1234")));
            // Waiting for confirmation: the user signs in and is told so.
            Is(UserNotConfirmed, await Login(api.Anonymous(), "acc-reg", "Reg@1234"));

            // With CaptchaShouldBeShownInRegister on and no captcha in the body, registering is
            // refused as CaptchaInvalid. The new name acc-reg3 rules out a duplicate as the cause.
            SetSettings(api, ("CaptchaShouldBeShownInRegister", "true"));
            Is(CaptchaInvalid, await Post(client, "/api/Account/Register", Body("acc-reg3", "Reg@1234")));
        }
        finally
        {
            SetSettings(api, ("RegitrationButtonActiveStatus", "false"), ("CaptchaShouldBeShownInRegister", "false"));
        }
    }

    [Fact]
    public async Task Active_directory_login_checks_the_password_with_the_directory_and_adds_its_user()
    {
        var client = api.Anonymous();
        // The directory address comes from the settings endpoint and must end in the base
        // dc=enterprise,dc=local.
        var address = (await ApiFixture.GetJson(client, "/api/Account/GetActiveDirectorySetting")).GetProperty("activeDirectoryAddress").GetString();
        Assert.EndsWith("/dc=enterprise,dc=local", address);

        Is(UsernameOrPasswordIncorect, await Post(client, "/api/Account/LoginActiveDirectory", new { userName = "ldapuser", password = "wrong" }));
        // The right directory password adds the user with the directory's first name and e-mail
        // and signs the client in, which CheckLoginUser confirms.
        var login = await Post(client, "/api/Account/LoginActiveDirectory", new { userName = "ldapuser", password = "standin" });
        using var connection = api.Open();
        var user = connection.QuerySingle("SELECT UserId, FirstName, Email FROM Membership.[User] WHERE Username = 'ldapuser'");
        Assert.Equal(((int)user.UserId, "Ldap", "ldapuser@127.0.0.1"), (UserId(login), (string)user.FirstName, (string)user.Email));
        Assert.Equal((int)user.UserId, UserId(await ApiFixture.GetJson(client, "/api/Account/CheckLoginUser")));

        // No password was set for this user through SetPassword, so an ordinary login succeeding
        // shows the directory checked the password.
        SetSettings(api, ("IsLdap", "true")); // the ordinary login asks the directory too
        try
        {
            Assert.Equal((int)user.UserId, UserId(await Login(api.Anonymous(), "ldapuser", "standin")));
        }
        finally
        {
            SetSettings(api, ("IsLdap", "false"));
        }
    }

    [Fact]
    public async Task Single_sign_ons_sign_in_the_user_the_service_vouches_for()
    {
        var jamUser = User("acc-jam");
        SetSettings(api, ("MyGovActiveStatus", "true"));
        try
        {
            // Each entry pairs an action with its body and the user name expected to be signed in.
            // The body field names differ per action: code, ticket, token or appCode.
            var logins = new (string Action, object Body, string User)[]
            {
                ("LoginMyTehran", new { code = "ST-acc-tehran", url = "http://127.0.0.1/back" }, "acc-tehran"),
                ("MyGovernment", new { code = "ST-acc-gov", redirectUrl = "http://127.0.0.1/back" }, "acc-gov"),
                ("LoginParso", new { ticket = "ST-acc-parso", redirectUri = "http://127.0.0.1/back" }, "acc-parso"),
                ("LoginDonap", new { ticket = "ST-acc-donap", redirectUrl = "http://127.0.0.1/back" }, "acc-donap"),
                ("LoginVeldania", new { token = "ST-acc-sima" }, "acc-sima"),
                ("JamSSo", new { appCode = "lms", token = "ST-acc-jam" }, "acc-jam")
            };
            foreach (var (action, body, user) in logins)
            {
                // A fresh client per action keeps one sign-in's cookie from answering the next
                // CheckLoginUser. Each user must end up on branch 1 under the expected name.
                var client = api.Anonymous();
                var login = await Post(client, "/api/Account/" + action, body);
                var userId = UserId(await ApiFixture.GetJson(client, "/api/Account/CheckLoginUser"));
                Assert.True(userId > 0 && userId == UserId(login), action);
                using var connection = api.Open();
                Assert.Equal(user, connection.QuerySingle<string>("SELECT Username FROM Membership.[User] WHERE UserId = @userId", new { userId }));
                Assert.Equal(1, connection.QuerySingle<int>("SELECT BranchId FROM Membership.UserBranch WHERE UserId = @userId", new { userId }));
            }
            // acc-jam existed before the loop, so JamSSo must return that same user's id. A forged
            // Parso ticket gives LOGIN_FAIL, and an unrecognized Jam token gives RecordNotFound.
            Assert.Equal(jamUser, UserId(await Post(api.Anonymous(), "/api/Account/JamSSo", new { appCode = "lms", token = "ST-acc-jam" })));
            Is(LOGIN_FAIL, await Post(api.Anonymous(), "/api/Account/LoginParso", new { ticket = "forged", redirectUri = "http://127.0.0.1/back" }));
            Is(RecordNotFound, await Post(api.Anonymous(), "/api/Account/JamSSo", new { appCode = "lms", token = "ST-acc-unknown" }));

        }
        finally
        {
            SetSettings(api, ("MyGovActiveStatus", "false"));
        }
    }
}
