using System.Security.Cryptography;

namespace Framework.Captcha;

public static class CaptchaExtension
{
    /// <summary>
    /// A random captcha text of <paramref name="maxSize"/> digits.
    /// </summary>
    public static string GetUniqueKey(int maxSize) =>
        string.Concat(Enumerable.Range(0, maxSize).Select(_ => (char)('0' + RandomNumberGenerator.GetInt32(10))));
}
