/*
 * Carries a Veldania login: the token and Sima address that SignInClient.Sima's parameters match,
 * and a default department.
 */
using Framework.Base;

namespace Service.Membership.Account.Request;

public class LoginVeldaniaRequest : BaseServiceRequest
{
    public LoginVeldaniaRequest()
    {
    }

    public LoginVeldaniaRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public string Token { get; set; }
    public string SimaAddress { get; set; }
    public int DefaultDepartment { get; set; }
}
