/*
 * Signs users in to a branch by password, directory lookup, one-time code, recovery code or
 * external sign-in services, and handles password recovery. Most login paths check the user with
 * Refused, which can lift an ended lock or refuse a locked, inactive, dormant or expired account.
 * They then finish in SignIn, which clears failed attempts and one-time-code state and issues a
 * JWT. FailedLogin counts password failures and can lock the user through Lock, which writes the
 * UserStatus row that Refused later reads to learn when the lock ends.
 */
using System.Security.Cryptography;
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Framework.Security;
using Framework.Utility;
using Service.Membership.Account.Request;
using Service.Membership.Account.Response;

namespace Service.Membership.Account;

public class AccountService : BaseService, IAccountService
{
    public AccountService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public LoginResponse Login(LoginRequest request)
    {
        // A null user name is looked up as an empty string. Refused runs before any password
        // check, and only Login passes the inactivity and password-age limits to it.
        var user = UnitOfWork.UserRepository.GetUser(request.BranchId, request.UserName ?? "");
        var refused = user == null ? null : Refused(request, user, request.LimitedDayNotActivity, request.ExpireDayChangePassword);
        if (refused != null)
            return refused;

        // An unknown user and a wrong password both go to FailedLogin, which answers
        // UsernameOrPasswordIncorect for both unless the failure count locks a known user.
        if (request.LoginType == ELoginType.DefaultCredential)
        {
            if (user == null || !UserStore.IsPassword(user, request.Password))
                return FailedLogin(request, user);
        }
        else
        {
            // Any other login type is checked against the directory at the request's address, else
            // the branch's ActiveDirectoryAddress setting. A user the directory accepts but the
            // branch lacks is registered with the request's role and department, without passing
            // through Refused.
            var entry = SignInClient.Ldap(request.ActiveDirectoryAddress ?? Setting(request.BranchId, DefinitionConstant.ActiveDirectoryAddress),
                request.UserName, request.Password);
            if (entry == null)
                return FailedLogin(request, user);
            user ??= Register(request, entry, request.RoleId, request.DepartmentId, ESource.ActiveDirectory);
        }
        // When ActiveTimeOtpCodeByMinutes is above 0, OneTimeCode returns null only for a valid
        // code, and only then does SignIn follow. Any other result, including a freshly e-mailed
        // code, is returned in its place.
        return (request.ActiveTimeOtpCodeByMinutes > 0 ? OneTimeCode(request, user) : null) ?? SignIn(request, user);
    }

    public LoginResponse LoginByToken(LoginByTokenRequest request)
    {
        // A blank code finds no user. The code and its date are cleared on the user that SignIn
        // then updates, so one code signs in only once.
        var user = string.IsNullOrWhiteSpace(request.IdentityCode) ? null : UnitOfWork.UserRepository.GetUserByIdentityCode(request.BranchId, request.IdentityCode);
        if (user == null)
            return Failed(request, EBaseMessageStatusCode.IncorectInformation);
        var refused = Refused(request, user);
        if (refused != null)
            return refused;
        user.IdentityCode = null;
        user.TokenCreationDate = null;
        return SignIn(request, user);
    }

    public LoginResponse LoginSSO(LoginByTokenRequest request)
    {
        // Signs in only an existing user; this path registers nobody.
        var user = UnitOfWork.UserRepository.GetUserByUsername(request.BranchId, request.Username ?? "");
        return user == null ? Failed(request, EBaseMessageStatusCode.RecordNotFound) : Refused(request, user) ?? SignIn(request, user);
    }

    /// <summary>
    /// The OAuth code exchange yields the external user; an unknown user is registered with the
    /// request's default department and role.
    /// </summary>
    public LoginResponse LoginMyTehran(LoginMyTehranRequest request) =>
        LoginExternal(request, SignInClient.OAuth(request.Url, request.Code, request.RedirectUri, request.ClientId, request.ClientSecret),
            request.DefaultDepartment, request.DefaultRoleForRegister, ESource.MyTehran);

    /// <summary>The redirect address is the one MyGovernmentLogin sent the user to MyGov with.</summary>
    public LoginResponse LoginMyGovernment(LoginMyGovRequest request) =>
        LoginExternal(request, SignInClient.OAuth(request.SsoUrl, request.Code, request.RedirectUrl + "/MyGovernment", request.ClientId, request.ClientSecret),
            request.DefaultDepartment, request.DefaultRoleForRegister, ESource.External);

    /// <summary>
    /// Validates a CAS ticket; unknown users may be registered with the request's defaults.
    /// </summary>
    public LoginResponse LoginParso(LoginParsoRequest request) =>
        LoginExternal(request, SignInClient.Cas(request.ParsoSsoUrl, request.Ticket, request.RedirectUri),
            request.DefaultDepartment, request.DefaultRoleForRegister, ESource.Parso);

    /// <summary>
    /// Validates a CAS ticket in the same way, with its own address and redirect field.
    /// </summary>
    public LoginResponse LoginDonap(LoginDonapRequest request) =>
        LoginExternal(request, SignInClient.Cas(request.DonapSsoUrl, request.Ticket, request.RedirectUrl),
            request.DefaultDepartment, request.DefaultRoleForRegister, ESource.Donap);

    /// <summary>
    /// No default role is passed, so an unknown user is registered only when a default department
    /// is given.
    /// </summary>
    public LoginResponse LoginVeldania(LoginVeldaniaRequest request) =>
        LoginExternal(request, SignInClient.Sima(request.SimaAddress, request.Token), request.DefaultDepartment, 0, ESource.Veldania);

    /// <summary>Jam adds no users: its user must be in the branch already.</summary>
    public LoginResponse JamSSo(JamSSoRequest request) =>
        LoginExternal(request, SignInClient.Jam(request.SoapAddress, request.ApiKey, request.AppCode, request.Token, request.ValidationKey),
            0, 0, ESource.External);

    public RecoveryPasswordResponse RecoveryPassword(RecoveryPasswordRequest request)
    {
        // A blank e-mail finds no user. The new code is a GUID written as 32 hex digits without
        // hyphens, and its creation time starts the window that RecoveryUser allows.
        var user = string.IsNullOrWhiteSpace(request.Email) ? null : UnitOfWork.UserRepository.GetUserByEmail(request.BranchId, request.Email);
        if (user == null)
            return new RecoveryPasswordResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.EmailIsNotExist) };

        user.IdentityCode = Guid.NewGuid().ToString("N");
        user.TokenCreationDate = DateTime.Now;
        UnitOfWork.UserRepository.Update(user);
        return new RecoveryPasswordResponse
        {
            IdentityCode = user.IdentityCode,
            MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.EmailIsExist)
        };
    }

    /// <summary>
    /// Reports whether a recovery code is still valid without using it up.
    /// </summary>
    public BaseResponse CheckRecovePassword(CheckRecovePasswordRequest request) =>
        new(GenerateMessageResponse(request, RecoveryUser(request) == null ? EBaseMessageStatusCode.IdentityCodeIsExpired : EBaseMessageStatusCode.Success));

    public ChangePasswordResponse ChangePassword(ChangePasswordRequest request)
    {
        // An unknown or expired code is reported before any password check. A null or empty
        // password fails before the pattern check. The window is measured again here, so a code
        // may pass CheckRecovePassword and still expire before this call.
        var user = RecoveryUser(request);
        var code = user == null ? EBaseMessageStatusCode.IdentityCodeIsExpired
            : string.IsNullOrEmpty(request.Password) || UserStore.Breaks(request.RegexPassword, request.Password) ? EBaseMessageStatusCode.PasswordIsNotValid
            : EBaseMessageStatusCode.Success;
        if (code != EBaseMessageStatusCode.Success)
            return new ChangePasswordResponse { MessageResponse = GenerateMessageResponse(request, code) };

        // Clearing the code ends the recovery; the cleared fields are on the same user object
        // handed to SetPassword.
        user.IdentityCode = null;
        user.TokenCreationDate = null;
        UserStore.SetPassword(UnitOfWork, user, request.Password);
        return new ChangePasswordResponse { UserName = user.Username, MessageResponse = GenerateMessageResponse(request) };
    }

    /// <summary>
    /// True only for an existing user who has never changed his password; a missing user gives
    /// false.
    /// </summary>
    public bool RequiredChangePassword(int userId, int branchId) =>
        UnitOfWork.UserRepository.GetUser(branchId, userId) is { LastPasswordChangeDate: null };

    /// <summary>The user of a password-recovery code given within the code's lifetime.</summary>
    private Model.Membership.User RecoveryUser(CheckRecovePasswordRequest request)
    {
        // Example: with ResetPasswordTokenValidityDuration 30, a code created 20 minutes ago
        // passes and one created 40 minutes ago gives null. A user with no TokenCreationDate also
        // gives null, because the lifted comparison is false.
        var user = string.IsNullOrWhiteSpace(request.IdentityCode) ? null : UnitOfWork.UserRepository.GetUserByIdentityCode(request.BranchId, request.IdentityCode);
        return user?.TokenCreationDate >= DateTime.Now.AddMinutes(-request.ResetPasswordTokenValidityDuration) ? user : null;
    }

    /// <summary>
    /// A login vouched for by a sign-in service: its user, added to the branch with the default department and role
    /// when the branch does not know him and a default is given.
    /// </summary>
    private LoginResponse LoginExternal(BaseRequest request, ExternalUser external, int defaultDepartment, int defaultRole, ESource source)
    {
        // A null result from the sign-in client, or one without a user name, fails as LOGIN_FAIL.
        // An unknown user is registered when either default is positive; JamSSo passes two zeros,
        // so its unknown users get RecordNotFound.
        if (string.IsNullOrWhiteSpace(external?.UserName))
            return Failed(request, EBaseMessageStatusCode.LOGIN_FAIL);
        var user = UnitOfWork.UserRepository.GetUser(request.BranchId, external.UserName);
        if (user == null)
        {
            if (defaultDepartment <= 0 && defaultRole <= 0)
                return Failed(request, EBaseMessageStatusCode.RecordNotFound);
            user = Register(request, external, defaultRole, defaultDepartment, source);
        }
        return Refused(request, user) ?? SignIn(request, user);
    }

    private Model.Membership.User Register(BaseRequest request, ExternalUser external, int roleId, int departmentId, ESource source)
    {
        // Registered users are active with a confirmed e-mail. LastPasswordChangeDate is set now,
        // so RequiredChangePassword reports false for them.
        var user = new Model.Membership.User
        {
            Username = external.UserName, FirstName = external.FirstName, LastName = external.LastName, Email = external.Email,
            IsActive = true, IsEmailConfirmed = true, LastPasswordChangeDate = DateTime.Now
        };
        UserStore.Create(UnitOfWork, request.BranchId, user, null, null, null, null, roleId, [departmentId], source);
        return user;
    }

    /// <summary>
    /// Null when the user may sign in; else why not: locked (a timed lock that ran out is lifted), inactive, no
    /// login for limitedDayNotActivity days (he is locked), or his password older than expireDayChangePassword days.
    /// </summary>
    private LoginResponse Refused(BaseRequest request, Model.Membership.User user, int limitedDayNotActivity = 0, int expireDayChangePassword = 0)
    {
        // The latest UserStatus row (the highest id) decides a lock. No row, or no end date, keeps
        // the user locked, and so does a future end date. A lock whose end has passed is lifted
        // and its failed attempts cleared, so old failures do not lock him again at once.
        if (user.IsLockedOut)
        {
            var status = UnitOfWork.UserStatusRepository.GetList("where UserId=@UserId and BranchId=@BranchId", new { user.UserId, request.BranchId })
                .MaxBy(a => a.UserStatusId);
            if (status?.StatusEndDate == null || status.StatusEndDate > DateTime.Now)
                return Failed(request, EBaseMessageStatusCode.UserIsLocked);
            user.IsLockedOut = false;
            UnitOfWork.UserRepository.Update(user);
            ClearFailedLogins(request, user);
        }
        if (!user.IsActive)
            return Failed(request, EBaseMessageStatusCode.UserIsNotActive);
        // A user who never logged in is measured from his creation date. Example: with
        // limitedDayNotActivity 90 and a last login 100 days ago, he is locked with no end date, a
        // lock Refused never lifts.
        if (limitedDayNotActivity > 0 && (user.LastLoginDate ?? user.CreateDateTime) < DateTime.Now.AddDays(-limitedDayNotActivity))
            return Lock(request, user, EUserStatusType.ForLockNotAcitvity, 0);
        // A null LastPasswordChangeDate makes the comparison false, so a never-changed password
        // does not expire here.
        if (expireDayChangePassword > 0 && user.LastPasswordChangeDate < DateTime.Now.AddDays(-expireDayChangePassword))
            return Failed(request, EBaseMessageStatusCode.PasswordIsExpired);
        return null;
    }

    /// <summary>
    /// Records the failed login; the user's MaximumAllowedCountForLock-th failure within FaildLoginInterval minutes
    /// locks him for LockDuration minutes.
    /// </summary>
    private LoginResponse FailedLogin(LoginRequest request, Model.Membership.User user)
    {
        // Every failure is logged with user name, IP and agent, even for an unknown name. Only a
        // known user gets a FailedLoginAttempt row that counts toward a lock.
        UnitOfWork.PersonFailedLoginRepository.Add(new Model.Membership.PersonFailedLogin
        {
            Username = request.UserName, BranchId = request.BranchId, PersonIp = request.PersonIp, RequestPersonAgent = request.RequestPersonAgent,
            CreateDateTime = DateTime.Now
        });
        if (user == null)
            return Failed(request, EBaseMessageStatusCode.UsernameOrPasswordIncorect);

        UnitOfWork.FailedLoginAttemptRepository.Add(new Model.Membership.FailedLoginAttempt
        {
            UserId = user.UserId, BranchId = request.BranchId, CreateDateTime = DateTime.Now
        });
        // The count includes the attempt just added. Without FaildLoginInterval the window starts
        // at the user's creation, so every failure since the last clear counts. Example: with
        // limit 3 and interval 10, the third failure within ten minutes locks him for LockDuration
        // minutes. A limit of 0 never locks.
        var failures = UnitOfWork.FailedLoginAttemptRepository.RecordCount("where UserId=@UserId and BranchId=@BranchId and CreateDateTime>=@Since",
            new { user.UserId, request.BranchId, Since = request.FaildLoginInterval > 0 ? DateTime.Now.AddMinutes(-request.FaildLoginInterval) : user.CreateDateTime });
        return request.MaximumAllowedCountForLock > 0 && failures >= request.MaximumAllowedCountForLock
            ? Lock(request, user, EUserStatusType.ForLockNotIncorrectPassword, request.LockDuration)
            : Failed(request, EBaseMessageStatusCode.UsernameOrPasswordIncorect);
    }

    /// <summary>Locks the user, for the minutes given or (0) until an administrator unlocks him.</summary>
    private LoginResponse Lock(BaseRequest request, Model.Membership.User user, EUserStatusType reason, int minutes)
    {
        // Writes both the user flag and a UserStatus row. IsLockedOut makes Refused read the
        // status, whose end date (null for 0 minutes) says when the lock ends.
        user.IsLockedOut = true;
        UnitOfWork.UserRepository.Update(user);
        UnitOfWork.UserStatusRepository.Add(new Model.Membership.UserStatus
        {
            UserId = user.UserId, BranchId = request.BranchId, UserStatusTypeId = (int)reason, StatusStartDate = DateTime.Now,
            StatusEndDate = minutes > 0 ? DateTime.Now.AddMinutes(minutes) : null, CreateDateTime = DateTime.Now
        });
        return Failed(request, EBaseMessageStatusCode.UserIsLocked);
    }

    /// <summary>
    /// The one-time code step: null when the code given is the one sent and still lasts; else the code is wrong or
    /// expired, or a code is e-mailed to the user (none while the last one, sent within OtpCodRequestTimeFrame
    /// minutes, lasts; too many codes within 30 minutes lock him).
    /// </summary>
    private LoginResponse OneTimeCode(LoginRequest request, Model.Membership.User user)
    {
        var now = DateTime.Now;
        // A code that is given is only checked: nothing is sent and no limit applies. A matching,
        // unexpired code returns null so that Login signs in. A user with no stored code answers
        // OtpCodeIsInvalid.
        if (request.OtpCode != null)
            return request.OtpCode != user.OtpCode ? Failed(request, EBaseMessageStatusCode.OtpCodeIsInvalid)
                : user.OtpExpireDate < now ? Failed(request, EBaseMessageStatusCode.OtpCodeIsExpired)
                : null;

        // Counts the codes logged for this user after the given time.
        int SentSince(DateTime since) =>
            UnitOfWork.OtpCodeLogRepository.RecordCount("where UserId=@UserId and CreateDateTime>@Since", new { user.UserId, Since = since });
        // While an unexpired code sent within OtpCodRequestTimeFrame minutes exists, no new one is
        // sent and OtpCodeIsSent is answered.
        if (user.OtpCode != null && user.OtpExpireDate > now && SentSince(now.AddMinutes(-request.OtpCodRequestTimeFrame)) > 0)
            return Failed(request, EBaseMessageStatusCode.OtpCodeIsSent);
        // Example: with a limit of 5, a request made when five codes were logged in the last 30
        // minutes locks the user for LockDuration minutes.
        if (request.OtpAllowedNumberOfCodeRequestsForThirtyMinutes > 0 && SentSince(now.AddMinutes(-30)) >= request.OtpAllowedNumberOfCodeRequestsForThirtyMinutes)
            return Lock(request, user, EUserStatusType.ToManySendOtpCode, request.LockDuration);

        // The length is held between 4 and 9 digits, so 10^digits still fits an int. With 6 digits
        // the code is drawn from 100000 to 999999, since the upper bound is exclusive.
        var digits = Math.Clamp(request.OtpNumberCode, 4, 9);
        user.OtpCode = RandomNumberGenerator.GetInt32((int)Math.Pow(10, digits - 1), (int)Math.Pow(10, digits));
        // The code, its expiry and the send count are saved and the send logged before the e-mail
        // goes out, so a failed e-mail still counts toward the limits.
        user.OtpExpireDate = now.AddMinutes(request.ActiveTimeOtpCodeByMinutes);
        user.OtpCodeSendCount++;
        UnitOfWork.UserRepository.Update(user);
        UnitOfWork.OtpCodeLogRepository.Add(new Model.Membership.OtpCodeLog { UserId = user.UserId, CreateDateTime = now });

        var message = GenerateMessageResponse(request, EBaseMessageStatusCode.OtpCodeIsSent);
        // The subject is the OtpCodeIsSent message text and the body holds the code; the SMTP
        // values are the branch's settings. A user with no e-mail gets OperationFailed.
        var sent = !string.IsNullOrWhiteSpace(user.Email) && UserStore.SendEmail(new SendEmailRequest
        {
            UserEmail = user.Email, EmailSubject = message.Message, EmailBody = $"<h4>{user.OtpCode}</h4>",
            SmtpFrom = Setting(request.BranchId, DefinitionConstant.SmtpFrom), SmtpSenderName = Setting(request.BranchId, DefinitionConstant.SmtpSenderName),
            SmtpHost = Setting(request.BranchId, DefinitionConstant.SmtpHost), SmtpPort = Setting(request.BranchId, DefinitionConstant.SmtpPort).ConvertToInt32(),
            SmtpUsername = Setting(request.BranchId, DefinitionConstant.SmtpUsername), SmtpPassword = Setting(request.BranchId, DefinitionConstant.SmtpPassword)
        });
        return sent ? new LoginResponse { MessageResponse = message } : Failed(request, EBaseMessageStatusCode.OperationFailed);
    }

    private LoginResponse SignIn(BaseRequest request, Model.Membership.User user)
    {
        // Clearing failed attempts restarts the lock count, and clearing the one-time code stops
        // its reuse. The login and activity dates get the same timestamp.
        ClearFailedLogins(request, user);
        user.LastLoginDate = user.LastActivityDate = DateTime.Now;
        user.OtpCode = null;
        user.OtpExpireDate = null;
        UnitOfWork.UserRepository.Update(user);
        return new LoginResponse
        {
            UserId = user.UserId,
            Token = Auth.CreateJwtToken(user.UserId, user.Username, user.FirstName, user.LastName),
            Name = user.FirstName,
            Family = user.LastName,
            MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.Successfull)
        };
    }

    /// <summary>
    /// Removes all of the user's counted attempts in the branch; PersonFailedLogin records stay.
    /// </summary>
    private void ClearFailedLogins(BaseRequest request, Model.Membership.User user) =>
        UnitOfWork.FailedLoginAttemptRepository.DeleteList("where UserId=@UserId and BranchId=@BranchId", new { user.UserId, request.BranchId });

    private LoginResponse Failed(BaseRequest request, EBaseMessageStatusCode code) => new() { MessageResponse = GenerateMessageResponse(request, code) };

    /// <summary>
    /// Gives null when the branch has no such setting row.
    /// </summary>
    private string Setting(int branchId, DefinitionConstant name) => UnitOfWork.SettingRepository.GetSettingValue(branchId, name)?.SettingValue;
}
