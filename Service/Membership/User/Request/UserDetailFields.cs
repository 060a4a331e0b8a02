using Framework.Base;
using Service.Membership.User.Dto;

namespace Service.Membership.User.Request;

/// <summary>
/// The personal fields a user is added or registered with: names in each language, e-mail, passport number and
/// the Membership.UserDetail fields.
/// </summary>
public abstract class UserDetailFields : BaseServiceRequest
{
    protected UserDetailFields()
    {
    }

    protected UserDetailFields(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public List<TranslationDto> FirstNameList { get; set; }
    public List<TranslationDto> LastNameList { get; set; }
    public string Email { get; set; }
    public string PassportNumber { get; set; }
    public int? Gender { get; set; }
    public string Mobile { get; set; }
    public string Code { get; set; }
    public string NationalCode { get; set; }
    public string IdentificationNumber { get; set; }
    public string FatherName { get; set; }
    public DateTime? BirthDate { get; set; }

    internal Model.Membership.UserDetail Detail() => new()
    {
        Gender = Gender, Mobile = Mobile, Code = Code, NationalCode = NationalCode, IdentificationNumber = IdentificationNumber,
        FatherName = FatherName, BirthDate = BirthDate
    };
}
