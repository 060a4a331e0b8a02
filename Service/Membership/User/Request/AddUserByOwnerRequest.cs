using Framework.Base;
using Framework.Enums;

namespace Service.Membership.User.Request;

/// <summary>
/// A user registering himself, with the branch's registration rules and the SMTP server that tells him he is
/// registered.
/// </summary>
public class AddUserByOwnerRequest : UserDetailFields
{
    public AddUserByOwnerRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public string Username { get; set; }
    public string DisplayName { get; set; }
    public string Password { get; set; }
    public ESource CreateType { get; set; }
    public bool IsUsernameRequired { get; set; }
    public bool IsEmailRequired { get; set; }
    public bool IsFirstNameRequired { get; set; }
    public bool IsLastNameRequired { get; set; }
    public bool IsDisplayNameRequired { get; set; }
    public bool IsPassportNumberRequired { get; set; }
    public bool IsNationalCodeRequired { get; set; }
    public bool IsMobileRequired { get; set; }
    public bool IsEnglishFirstNameRequired { get; set; }
    public bool IsEnglishLastNameRequired { get; set; }
    public bool IsFatherNameRequired { get; set; }
    public bool IsIdentificationNumberRequired { get; set; }
    public bool IsBirthDateRequired { get; set; }
    public bool IsGenderRequired { get; set; }
    public bool IsCodeRequired { get; set; }
    public string RegexPassword { get; set; }
    public string RegexUserName { get; set; }
    public int RoleId { get; set; }
    public int DepartmentId { get; set; }
    /// <summary>Waiting: the user is not confirmed until an administrator confirms him.</summary>
    public ERegistrationStatus RegistrationStatus { get; set; }
    /// <summary>Null: no limit on the branch's active users.</summary>
    public int? ActiveUserLimited { get; set; }
    public string StudentUrl { get; set; }
    public string EmailSubject { get; set; }
    public string SmtpFrom { get; set; }
    public string SmtpPort { get; set; }
    public string SmtpPassword { get; set; }
    public string SmtpUsername { get; set; }
    public string SmtpSenderName { get; set; }
    public string SmtpHost { get; set; }
}
