/*
 * Answers the MyTehran sign-in address and client id with the base response.
 */
using Framework.Base;

namespace Service.Membership.Account.Response;

public class GetMyTehranSettingResponse : BaseResponse
{
    public string MyTehranSsoUrl { get; set; }
    public string MyTehranSsoClientId { get; set; }
}
