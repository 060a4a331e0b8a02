/*
 * Identifies one of two captcha providers, coded 1 and 2.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum CaptchaType : int
    {
        Fenbero = 1,
        GoogleReCaptcha = 2,
    }
}
