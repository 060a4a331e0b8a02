/*
 * Answers the MyGov login address on top of the base response.
 */
using Framework.Base;

namespace Service.Membership.Account.Response;

public class GetMyGovResponse : BaseResponse
{
    public string MyGovernmentLoginUrl { get; set; }
}
