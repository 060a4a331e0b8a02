using Framework.Enums;

namespace Service.Membership.Account.Request;

public class LoginRequest : BaseServiceRequest
{
    public LoginRequest()
    {
    }

    public string UserName { get; set; }
    public string Password { get; set; }
    public Guid CaptchaId { get; set; }
    public string CaptchaValue { get; set; }
    /// <summary>The one-time code sent by e-mail, at the second step of a login that needs one.</summary>
    public int? OtpCode { get; set; }
    public ELoginType LoginType { get; set; }
    /// <summary>Failed logins within FaildLoginInterval minutes that lock the user for LockDuration minutes (0: never).</summary>
    public int MaximumAllowedCountForLock { get; set; }
    public int LockDuration { get; set; }
    public int FaildLoginInterval { get; set; }
    /// <summary>Days without a login after which the user is locked (0: never).</summary>
    public int LimitedDayNotActivity { get; set; }
    /// <summary>Days a password lasts (0: for ever).</summary>
    public int ExpireDayChangePassword { get; set; }
    /// <summary>Role and department of a directory user who signs in for the first time.</summary>
    public int RoleId { get; set; }
    public int DepartmentId { get; set; }
    public string AutoLoginPassword { get; set; }
    public string CaldabexLMSAddress { get; set; }
    public int SessionIpRestrictionEndDate { get; set; }
    public int DefaultDepartment { get; set; }
    public int DefaultRoleForRegister { get; set; }
    public string PersonIp { get; set; }
    public string GetCurrentUrl { get; set; }
    public string RequestPersonAgent { get; set; }
    /// <summary>LDAP://host:port/base-DN of the directory (Active Directory or LDAP logins).</summary>
    public string ActiveDirectoryAddress { get; set; }
    /// <summary>Minutes a one-time code lasts; 0: logins need no code.</summary>
    public int ActiveTimeOtpCodeByMinutes { get; set; }
    /// <summary>Digits of a one-time code.</summary>
    public int OtpNumberCode { get; set; }
    /// <summary>Codes sent within 30 minutes after which the user is locked.</summary>
    public int OtpAllowedNumberOfCodeRequestsForThirtyMinutes { get; set; }
    /// <summary>Minutes within which a login sends no new code while the last one lasts.</summary>
    public int OtpCodRequestTimeFrame { get; set; }
}
