/*
 * Issues and reads the login token. CreateJwtToken puts the user's id, user name, name and family
 * into claims of an HMAC-SHA256 JWT that expires a day after it is issued. FetchUser validates a
 * token against the same key and rebuilds the user from those claims. Both build the key from the
 * settings on every call, so the key must be the same when a token is issued and when it is
 * checked.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using Framework.Base;
using Framework.Setting;
using Microsoft.IdentityModel.Tokens;

namespace Framework.Security;

/// <summary>
/// The login token: a JWT signed with the settings' JwtSecretKey that carries the user and lives one day.
/// </summary>
public static class Auth
{
    /// <summary>
    /// Claim types shared by writing and reading; renaming one makes tokens issued before
    /// unreadable.
    /// </summary>
    private const string UserId = "UserId", UserName = "UserName", Name = "Name", Family = "Family";

    public static string CreateJwtToken(int userId, string userName, string name, string family)
    {
        // Null names become empty claims. No issuer or audience is set, and FetchUser does not
        // check them.
        var token = new JwtSecurityToken(
            claims: new[]
            {
                new Claim(UserId, userId.ToString()), new Claim(UserName, userName ?? ""),
                new Claim(Name, name ?? ""), new Claim(Family, family ?? "")
            },
            expires: DateTime.UtcNow.AddDays(1),
            signingCredentials: new SigningCredentials(SigningKey(), SecurityAlgorithms.HmacSha256));
        return new JwtSecurityTokenHandler().WriteToken(token);
    }

    /// <summary>
    /// The user a token carries, or null when the token is missing, expired or not signed with the key.
    /// </summary>
    public static CurrentUserModel FetchUser(string token)
    {
        if (string.IsNullOrWhiteSpace(token))
            return null;
        try
        {
            // MapInboundClaims=false keeps the claim types as written, so FindFirstValue finds
            // "UserId". ClockSkew zero rejects the token right at expiry, with no grace period.
            var principal = new JwtSecurityTokenHandler { MapInboundClaims = false }.ValidateToken(token, new TokenValidationParameters
            {
                ValidateIssuerSigningKey = true,
                IssuerSigningKey = SigningKey(),
                ValidateIssuer = false,
                ValidateAudience = false,
                ClockSkew = TimeSpan.Zero
            }, out _);
            // A missing UserId claim makes int.Parse throw ArgumentNullException, which is an
            // ArgumentException; a non-numeric one throws FormatException.
            return new CurrentUserModel
            {
                UserId = int.Parse(principal.FindFirstValue(UserId)),
                UserName = principal.FindFirstValue(UserName),
                Name = principal.FindFirstValue(Name),
                Family = principal.FindFirstValue(Family)
            };
        }
        catch (Exception e) when (e is SecurityTokenException or ArgumentException or FormatException)
        {
            // Bad signature, expiry and bad claims all give the same null as no token.
            return null;
        }
    }

    /// <summary>
    /// UTF-8 bytes of the setting; HS256 signing in this library needs at least 256 bits, hence the
    /// 32-character rule.
    /// </summary>
    private static SymmetricSecurityKey SigningKey() => new(Encoding.UTF8.GetBytes(SandBoxManager.GetSettingInfo.JwtSecretKey));
}
