/*
 * Answers the Active Directory address setting along with the base response.
 */
using Framework.Base;

namespace Service.Membership.Account.Response;

public class GetActiveDirectorySettingResponse : BaseResponse
{
    public string ActiveDirectoryAddress { get; set; }
}
