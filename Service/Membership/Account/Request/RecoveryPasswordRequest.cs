/*
 * Carries the e-mail whose user asks for a password-recovery code, with a captcha answer and the
 * id of the captcha it answers.
 */
using Framework.Base;

namespace Service.Membership.Account.Request;

public class RecoveryPasswordRequest : BaseServiceRequest
{
    public RecoveryPasswordRequest()
    {
    }

    public RecoveryPasswordRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public string Email { get; set; }
    public Guid CaptchaId { get; set; }
    public string CaptchaValue { get; set; }
}
