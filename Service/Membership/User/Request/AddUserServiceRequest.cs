/*
 * Adds to AddUserRequest the settings AddUser checks a new user against: which of the user name,
 * first and last name, passport number and e-mail must be non-empty, and the user name and
 * password patterns.
 */
using Framework.Base;

namespace Service.Membership.User.Request;

public class AddUserServiceRequest : AddUserRequest
{
    public AddUserServiceRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    /// <summary>The user name must match RegexUserName.</summary>
    public bool IsUsernameRequired { get; set; }
    public bool IsFirstNameRequired { get; set; }
    public bool IsLastNameRequired { get; set; }
    public bool IsPassportNumberRequired { get; set; }
    public bool IsEmailRequired { get; set; }
    public string RegexUserName { get; set; }
    public string RegexPassword { get; set; }
}
