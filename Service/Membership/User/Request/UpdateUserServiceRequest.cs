/*
 * Adds the flags UpdateUser checks before saving: which of first name, last name, passport number
 * and e-mail must be non-empty, with IncompleteInformation for any that is missing.
 */
using Framework.Base;

namespace Service.Membership.User.Request;

public class UpdateUserServiceRequest : UpdateUserRequest
{
    public UpdateUserServiceRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public bool IsFirstNameRequired { get; set; }
    public bool IsLastNameRequired { get; set; }
    public bool IsPassportNumberRequired { get; set; }
    public bool IsEmailRequired { get; set; }
}
