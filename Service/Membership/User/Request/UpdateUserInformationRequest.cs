/*
 * Carries the signed-in user's edited information and the settings' required-field flags that
 * UpdateUserInformation checks before saving. Each flag guards one UserInformation field, and the
 * Persian flags check FirstName and LastName, which are also saved as the Farsi translations. A
 * null UserInformation gets RecordNotFound.
 */
using Framework.Base;

namespace Service.Membership.User.Request;

public class UpdateUserInformationRequest : BaseServiceRequest
{
    public UpdateUserInformationRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public Dto.UserInformationDto UserInformation { get; set; }
    public bool IsPassportNumberRequired { get; set; }
    public bool IsEmailRequired { get; set; }
    public bool IsPersianFirstNameRequired { get; set; }
    public bool IsPersianLastNameRequired { get; set; }
    public bool IsEnglishFirstNameRequired { get; set; }
    public bool IsEnglishLastNameRequired { get; set; }
    public bool IsIdentificationNumberRequired { get; set; }
    public bool IsBirthDateRequired { get; set; }
    public bool IsMobileRequired { get; set; }
    public bool IsNationalCodeRequired { get; set; }
    public bool IsCodeRequired { get; set; }
    public bool IsGenderRequired { get; set; }
    public bool IsFatherNameRequired { get; set; }
    public bool IsDisplayNameRequired { get; set; }
}
