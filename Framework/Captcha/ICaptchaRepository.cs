namespace Framework.Captcha;

public interface ICaptchaRepository
{
    /// <summary>
    /// A PNG image showing the captcha text.
    /// </summary>
    byte[] GenerateCaptchaImage(string key, CaptchaOptions options);
}
