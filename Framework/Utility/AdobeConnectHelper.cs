using System.Security.Cryptography;
using System.Text;
using Framework.Setting;

namespace Framework.Utility;

/// <summary>
/// The Adobe Connect account the LMS keeps for each of its users.
/// </summary>
public static class AdobeConnectHelper
{
    /// <summary>
    /// The user's Adobe Connect login: the branch's prefix followed by the lower-case user name.
    /// </summary>
    public static string RefactoredUsername(string userName, string prefix) => (prefix ?? "") + userName?.Trim().ToLowerInvariant();

    /// <summary>
    /// The user's Adobe Connect password, derived from the user name with the settings' secret key, so it is
    /// the same on every call and never stored.
    /// </summary>
    public static string GeneratePassWordAdobe(string userName)
    {
        using var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(SandBoxManager.GetSettingInfo.JwtSecretKey ?? ""));
        return Convert.ToHexString(hmac.ComputeHash(Encoding.UTF8.GetBytes(userName?.Trim().ToLowerInvariant() ?? "")))[..16];
    }
}
