/*
 * Carries a registration: user name, display name and password, plus a captcha answer, on top of
 * the inherited user detail fields.
 */
using Service.Membership.User.Request;

namespace Service.Membership.Account.Request;

public class RegistertRequest : UserDetailFields
{
    public RegistertRequest()
    {
    }

    public Guid CaptchaId { get; set; }
    public string CaptchaValue { get; set; }
    public string Username { get; set; }
    public string DisplayName { get; set; }
    public string Password { get; set; }
}
