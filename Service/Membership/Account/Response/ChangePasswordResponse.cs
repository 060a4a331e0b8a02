/*
 * Answers a password change, adding a user name to the base response.
 */
using Framework.Base;

namespace Service.Membership.Account.Response;

public class ChangePasswordResponse : BaseResponse
{
    public string UserName { get; set; }
}
