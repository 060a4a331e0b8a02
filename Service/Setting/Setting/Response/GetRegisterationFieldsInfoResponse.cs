/*
 * Holds the registration form's rules: the registration status, the default role and department
 * for new users, the captcha switch, and per-field flags. Most fields come as a Viewable and
 * Required pair.
 */
using Framework.Base;

namespace Service.Setting.Setting.Response;

/// <summary>
/// The registration form's rules, filled by SettingController from the branch's settings.
/// </summary>
public class GetRegisterationFieldsInfoResponse : BaseResponse
{
    public string RegistrationStatus { get; set; }
    public int DefaultRoleForRegister { get; set; }
    public int DefaultDepartment { get; set; }
    public bool IsCaptchaActiveForRegister { get; set; }
    /// <summary>
    /// Email and Persian first name carry only a Viewable flag, and username only a Required flag.
    /// </summary>
    public bool IsEmailViewable { get; set; }
    public bool IsUsernameRequired { get; set; }
    /// <summary>
    /// The two flags are independent booleans here; nothing in this type ties Required to Viewable.
    /// </summary>
    public bool IsPersianFirstNameViewable { get; set; }
    public bool IsPersianLastNameViewable { get; set; }
    public bool IsPersianLastNameRequired { get; set; }
    public bool IsEnglishFirstNameViewable { get; set; }
    public bool IsEnglishFirstNameRequired { get; set; }
    public bool IsEnglishLastNameViewable { get; set; }
    public bool IsEnglishLastNameRequired { get; set; }
    public bool IsFatherNameViewable { get; set; }
    public bool IsFatherNameRequired { get; set; }
    public bool IsMobileViewable { get; set; }
    public bool IsMobileRequired { get; set; }
    public bool IsIdentificationNumberViewable { get; set; }
    public bool IsIdentificationNumberRequired { get; set; }
    public bool IsNationalCodeViewable { get; set; }
    public bool IsNationalCodeRequired { get; set; }
    public bool IsBirthDateViewable { get; set; }
    public bool IsBirthDateRequired { get; set; }
    public bool IsGenderViewable { get; set; }
    public bool IsGenderRequired { get; set; }
    public bool IsCodeViewable { get; set; }
    public bool IsCodeRequired { get; set; }
    public bool IsPassportNumberViewable { get; set; }
    public bool IsPassportNumberRequired { get; set; }
}
