using Framework.Base;

namespace Service.Membership.Account.Response;

public class RecoveryPasswordResponse : BaseResponse
{
    /// <summary>The code of the password-recovery link (EmailIsExist).</summary>
    public string IdentityCode { get; set; }
}
