using System.Net;
using System.Text.Json;
using Dapper;
using Framework.Cache;
using Framework.Enums;
using static Api.Tests.MembershipServers;

namespace Api.Tests;

/// <summary>Sign-in and accounts (AccountController) through the Api, against ARAS, SMTP, LDAP and SSO servers.</summary>
[Collection(ApiCollection.Name)]
public class AccountTests(ApiFixture api, MembershipServers servers) : IClassFixture<MembershipServers>
{
    private readonly MembershipServers _servers = servers.For(api);

    /// <summary>A user of branch 1 with the password and an e-mail address of its own name.</summary>
    private int User(string name, string password = "Secret@1", bool active = true)
    {
        var userId = api.CreateUser(name, ("Student", EEntityType.Branch, 1));
        using var connection = api.Open();
        connection.Execute("UPDATE Membership.[User] SET Password = @hash, Email = @email, IsActive = @active, LastPasswordChangeDate = GETDATE() WHERE UserId = @userId",
            new { hash = Hash(password, userId), email = $"{name}@127.0.0.1", active, userId });
        return userId;
    }

    private static string Hash(string password, int userId) =>
        Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes($"{password}-{userId}"))).ToLowerInvariant();

    private static Task<JsonElement> Login(HttpClient client, string userName, string password, object otpCode = null) =>
        Post(client, "/api/Account/Login", new { userName, password, otpCode });

    [Fact]
    public async Task Login_signs_in_checks_ARAS_and_logs_the_activity()
    {
        _servers.StartRabbit();
        var userId = User("acc-login");
        var client = api.Anonymous();
        _servers.ActivityLogs();

        var login = await Login(client, "acc-login", "Secret@1");
        Assert.Equal(userId, login.GetProperty("userId").GetInt32());
        Assert.True(login.GetProperty("messageResponse").GetProperty("success").GetBoolean());
        var check = await ApiFixture.GetJson(client, "/api/Account/CheckLoginUser");
        Assert.Equal(userId, check.GetProperty("userId").GetInt32());
        Assert.Contains(_servers.ActivityLogs(), a => a.GetProperty("EntityId").GetInt32() == userId
                                                       && a.GetProperty("ActivityLogType").GetInt32() == (int)ERabbitMqActivityLogType.LoginToSystem);

        // ARAS did not know the user: the Api added him, so ARAS now checks his password first.
        using (var aras = _servers.Aras())
            Assert.Equal(1, aras.QuerySingle<int>("SELECT COUNT(*) FROM Membership.UserInfo WHERE Username = 'acc-login'"));
        Assert.Equal((int)EBaseMessageStatusCode.UsernameOrPasswordIncorect, Status(await Login(api.Anonymous(), "acc-login", "Wrong@1")));
        Assert.Equal(userId, (await Login(api.Anonymous(), "acc-login", "Secret@1")).GetProperty("userId").GetInt32());
        Assert.Equal(api.AdminId, (await Login(api.Anonymous(), "admin", "Admin@123")).GetProperty("userId").GetInt32());
    }

    [Fact]
    public async Task Login_is_refused_when_ARAS_cannot_be_reached()
    {
        User("acc-noaras");
        SetSettings(api, ("ArasUrl", "http://127.0.0.1:1"));
        try
        {
            Assert.Equal((int)EBaseMessageStatusCode.ErrorWhileCheckingUsernameAndPassword, Status(await Login(api.Anonymous(), "acc-noaras", "Secret@1")));
        }
        finally
        {
            _servers.For(api);
        }
    }

    [Fact]
    public async Task Captcha_image_is_given_and_its_text_checked_at_login()
    {
        User("acc-captcha");
        var client = api.Anonymous();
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
            var wrong = await Post(client, "/api/Account/Login", new { userName = "acc-captcha", password = "Secret@1", captchaId = id, captchaValue = text + "0" });
            Assert.Equal((int)EBaseMessageStatusCode.CaptchaInvalid, Status(wrong));
            Assert.Null(api.GetService<ICacheManager>().Read<string>($"Api-BranchId:1-Captcha:{id}"));
            (id, text) = await Captcha();
            var right = await Post(client, "/api/Account/Login", new { userName = "acc-captcha", password = "Secret@1", captchaId = id, captchaValue = text });
            Assert.True(right.GetProperty("messageResponse").GetProperty("success").GetBoolean());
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
        for (var i = 1; i < 5; i++) // MaximumAllowedCountForLock 5 within 10 minutes, then LockDurationByMinutes 10
            Assert.Equal((int)EBaseMessageStatusCode.UsernameOrPasswordIncorect, Status(await Login(api.Anonymous(), "acc-lock", "Wrong@1")));
        Assert.Equal((int)EBaseMessageStatusCode.UserIsLocked, Status(await Login(api.Anonymous(), "acc-lock", "Wrong@1")));
        Assert.Equal((int)EBaseMessageStatusCode.UserIsLocked, Status(await Login(api.Anonymous(), "acc-lock", "Secret@1")));

        using (var connection = api.Open())
            connection.Execute("UPDATE Membership.UserStatus SET StatusEndDate = DATEADD(minute, -1, GETDATE()) WHERE UserId = @userId", new { userId });
        Assert.Equal(userId, (await Login(api.Anonymous(), "acc-lock", "Secret@1")).GetProperty("userId").GetInt32());

        User("acc-inactive", active: false);
        Assert.Equal((int)EBaseMessageStatusCode.UserIsNotActive, Status(await Login(api.Anonymous(), "acc-inactive", "Secret@1")));
        Assert.Equal((int)EBaseMessageStatusCode.UsernameOrPasswordIncorect, Status(await Login(api.Anonymous(), "acc-nobody", "Secret@1")));
    }

    [Fact]
    public async Task Logout_ends_the_sign_in()
    {
        var userId = User("acc-logout");
        var client = api.SignedIn(userId, "acc-logout");
        Assert.Equal(userId, (await ApiFixture.GetJson(client, "/api/Account/CheckLoginUser")).GetProperty("userId").GetInt32());

        Assert.Equal((int)EBaseMessageStatusCode.Successfull, Status(await Post(client, "/api/Account/Logout", new { })));
        Assert.Equal((int)EBaseMessageStatusCode.IncorectInformation, Status(await ApiFixture.GetJson(client, "/api/Account/CheckLoginUser")));
        Assert.Equal((int)EBaseMessageStatusCode.Login, Status(await Post(client, "/api/Account/Logout", new { })));
    }

    [Fact]
    public async Task Password_is_recovered_by_e_mail_and_changed_once_with_its_code()
    {
        var userId = User("acc-recover");
        var client = api.Anonymous();
        Assert.Equal((int)EBaseMessageStatusCode.EmailIsNotExist, Status(await Post(client, "/api/Account/RecoveryPassword", new { email = "nobody@127.0.0.1" })));

        var recovery = await Post(client, "/api/Account/RecoveryPassword", new { email = "acc-recover@127.0.0.1" });
        Assert.Equal((int)EBaseMessageStatusCode.EmailIsExist, Status(recovery));
        var code = recovery.GetProperty("identityCode").GetString();
        Assert.Contains("/recoverpassword/" + code, _servers.Mail("acc-recover@127.0.0.1"));
        Assert.Equal((int)EBaseMessageStatusCode.Success, Status(await Post(client, "/api/Account/CheckRecovePassword", new { identityCode = code })));

        Assert.Equal((int)EBaseMessageStatusCode.PasswordIsNotValid, Status(await Post(client, "/api/Account/ChangePassword", new { identityCode = code, password = "12" })));
        Assert.Equal((int)EBaseMessageStatusCode.Success, Status(await Post(client, "/api/Account/ChangePassword", new { identityCode = code, password = "Renewed@1" })));
        Assert.Equal((int)EBaseMessageStatusCode.IdentityCodeIsExpired, Status(await Post(client, "/api/Account/CheckRecovePassword", new { identityCode = code })));
        Assert.Equal(userId, (await Login(api.Anonymous(), "acc-recover", "Renewed@1")).GetProperty("userId").GetInt32());

        code = (await Post(client, "/api/Account/RecoveryPassword", new { email = "acc-recover@127.0.0.1" })).GetProperty("identityCode").GetString();
        using (var connection = api.Open())
            connection.Execute("UPDATE Membership.[User] SET TokenCreationDate = DATEADD(minute, -31, GETDATE()) WHERE UserId = @userId", new { userId });
        Assert.Equal((int)EBaseMessageStatusCode.IdentityCodeIsExpired, Status(await Post(client, "/api/Account/ChangePassword", new { identityCode = code, password = "Again@123" })));
    }

    [Fact]
    public async Task Login_by_token_signs_in_with_the_code_once()
    {
        var userId = User("acc-token");
        var client = api.Anonymous();
        var code = (await Post(client, "/api/Account/RecoveryPassword", new { email = "acc-token@127.0.0.1" })).GetProperty("identityCode").GetString();

        Assert.Equal((int)EBaseMessageStatusCode.Successfull, Status(await Post(client, "/api/Account/LoginByToken", new { identityCode = code })));
        Assert.Equal(userId, (await ApiFixture.GetJson(client, "/api/Account/CheckLoginUser")).GetProperty("userId").GetInt32());
        Assert.Equal((int)EBaseMessageStatusCode.IncorectInformation, Status(await Post(api.Anonymous(), "/api/Account/LoginByToken", new { identityCode = code })));
    }

    [Fact]
    public async Task One_time_code_is_e_mailed_and_checked_at_the_second_step()
    {
        var userId = User("acc-otp");
        SetSettings(api, ("ActiveTimeOtpCodeByMinutes", "2"));
        try
        {
            async Task<int> SendCode()
            {
                Assert.Equal((int)EBaseMessageStatusCode.OtpCodeIsSent, Status(await Login(api.Anonymous(), "acc-otp", "Secret@1")));
                using var connection = api.Open();
                var code = connection.QuerySingle<int>("SELECT OtpCode FROM Membership.[User] WHERE UserId = @userId", new { userId });
                Assert.Contains($"<h4>{code}</h4>", _servers.Mail("acc-otp@127.0.0.1"));
                return code;
            }

            var code = await SendCode();
            Assert.Equal((int)EBaseMessageStatusCode.OtpCodeIsSent, Status(await Login(api.Anonymous(), "acc-otp", "Secret@1")));
            Assert.Equal((int)EBaseMessageStatusCode.OtpCodeIsInvalid, Status(await Login(api.Anonymous(), "acc-otp", "Secret@1", code + 1)));
            Assert.Equal(userId, (await Login(api.Anonymous(), "acc-otp", "Secret@1", code)).GetProperty("userId").GetInt32());

            code = await SendCode();
            using (var connection = api.Open())
            {
                Assert.Equal(2, connection.QuerySingle<int>("SELECT COUNT(*) FROM Membership.OtpCodeLog WHERE UserId = @userId", new { userId }));
                connection.Execute("UPDATE Membership.[User] SET OtpExpireDate = DATEADD(minute, -1, GETDATE()) WHERE UserId = @userId", new { userId });
            }
            Assert.Equal((int)EBaseMessageStatusCode.OtpCodeIsExpired, Status(await Login(api.Anonymous(), "acc-otp", "Secret@1", code)));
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
        object Body(string username, string password) => new
        {
            username, password, email = $"{username}@127.0.0.1",
            firstNameList = new[] { new { languageId = 1, value = "Reg" }, new { languageId = 2, value = "Reg-en" } },
            lastNameList = new[] { new { languageId = 1, value = "Ister" } }
        };
        Assert.Equal((int)EBaseMessageStatusCode.RegistrationButtonActiveStatusIsInActive, Status(await Post(client, "/api/Account/Register", Body("acc-reg", "Reg@1234"))));

        SetSettings(api, ("RegitrationButtonActiveStatus", "true"));
        try
        {
            var registered = await Post(client, "/api/Account/Register", Body("acc-reg", "Reg@1234"));
            var userId = registered.GetProperty("userId").GetInt32();
            using (var connection = api.Open())
            {
                var user = connection.QuerySingle("SELECT FirstName, LastName, IsEmailConfirmed, CreateType FROM Membership.[User] WHERE UserId = @userId", new { userId });
                Assert.Equal(("Reg", "Ister", false, (int)ESource.External), ((string)user.FirstName, (string)user.LastName, (bool)user.IsEmailConfirmed, (int)user.CreateType));
                Assert.Equal("Student", connection.QuerySingle<string>(
                    "SELECT r.Name FROM Membership.UserRole ur JOIN Membership.Role r ON r.RoleId = ur.RoleId WHERE ur.UserId = @userId AND ur.EntityType = 1 AND ur.EntityId = 1", new { userId }));
                Assert.Equal(1, connection.QuerySingle<int>("SELECT DepartmentId FROM Department.UserDepartment WHERE UserId = @userId", new { userId }));
            }
            Assert.Contains("http://127.0.0.1:5000", _servers.Mail("acc-reg@127.0.0.1"));

            Assert.Equal((int)EBaseMessageStatusCode.DuplicatedRecord, Status(await Post(client, "/api/Account/Register", Body("acc-reg", "Reg@1234"))));
            Assert.Equal((int)EBaseMessageStatusCode.PasswordIsNotValid, Status(await Post(client, "/api/Account/Register", Body("acc-reg2", "12"))));
            Assert.Equal((int)EBaseMessageStatusCode.UsernameIsNotValid, Status(await Post(client, "/api/Account/Register", Body("a b", "Reg@1234"))));
            // Waiting for confirmation: the user signs in and is told so.
            Assert.Equal((int)EBaseMessageStatusCode.UserNotConfirmed, Status(await Login(api.Anonymous(), "acc-reg", "Reg@1234")));

            SetSettings(api, ("CaptchaShouldBeShownInRegister", "true"));
            Assert.Equal((int)EBaseMessageStatusCode.CaptchaInvalid, Status(await Post(client, "/api/Account/Register", Body("acc-reg3", "Reg@1234"))));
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
        var address = (await ApiFixture.GetJson(client, "/api/Account/GetActiveDirectorySetting")).GetProperty("activeDirectoryAddress").GetString();
        Assert.EndsWith("/dc=enterprise,dc=local", address);

        Assert.Equal((int)EBaseMessageStatusCode.UsernameOrPasswordIncorect,
            Status(await Post(client, "/api/Account/LoginActiveDirectory", new { userName = "ldapuser", password = "wrong" })));
        var login = await Post(client, "/api/Account/LoginActiveDirectory", new { userName = "ldapuser", password = "standin" });
        using var connection = api.Open();
        var user = connection.QuerySingle("SELECT UserId, FirstName, Email FROM Membership.[User] WHERE Username = 'ldapuser'");
        Assert.Equal(((int)user.UserId, "Ldap", "ldapuser@127.0.0.1"), (login.GetProperty("userId").GetInt32(), (string)user.FirstName, (string)user.Email));
        Assert.Equal((int)user.UserId, (await ApiFixture.GetJson(client, "/api/Account/CheckLoginUser")).GetProperty("userId").GetInt32());

        SetSettings(api, ("IsLdap", "true")); // the ordinary login asks the directory too
        try
        {
            Assert.Equal((int)user.UserId, (await Login(api.Anonymous(), "ldapuser", "standin")).GetProperty("userId").GetInt32());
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
                var client = api.Anonymous();
                var login = await Post(client, "/api/Account/" + action, body);
                var userId = (await ApiFixture.GetJson(client, "/api/Account/CheckLoginUser")).GetProperty("userId").GetInt32();
                Assert.True(userId > 0 && userId == login.GetProperty("userId").GetInt32(), action);
                using var connection = api.Open();
                Assert.Equal(user, connection.QuerySingle<string>("SELECT Username FROM Membership.[User] WHERE UserId = @userId", new { userId }));
            }
            Assert.Equal(jamUser, (await Post(api.Anonymous(), "/api/Account/JamSSo", new { appCode = "lms", token = "ST-acc-jam" })).GetProperty("userId").GetInt32());
            Assert.Equal((int)EBaseMessageStatusCode.LOGIN_FAIL, Status(await Post(api.Anonymous(), "/api/Account/LoginParso", new { ticket = "forged", redirectUri = "http://127.0.0.1/back" })));
            Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound, Status(await Post(api.Anonymous(), "/api/Account/JamSSo", new { appCode = "lms", token = "ST-acc-unknown" })));

            var url = (await ApiFixture.GetJson(api.Anonymous(), "/api/Account/MyGovernmentLogin?redirectUrl=http://127.0.0.1/back")).GetProperty("myGovernmentLoginUrl").GetString();
            Assert.Contains("/oauth2/authorize?response_type=code&client_id=standin&redirect_uri=http://127.0.0.1/back/MyGovernment", url);
        }
        finally
        {
            SetSettings(api, ("MyGovActiveStatus", "false"));
        }
    }
}
