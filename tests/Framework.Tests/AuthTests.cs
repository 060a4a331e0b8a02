/*
 * Checks that a JWT carries the user fields through FetchUser and that FetchUser returns null for
 * a swapped payload, an altered ending or a null token.
 */
using Framework.Security;
using Xunit;

public class AuthTests
{
    [Fact]
    public void TokenCarriesTheUserAndATamperedOneIsRefused()
    {
        var token = Auth.CreateJwtToken(42, "ali", "Ali", "Rezaei");

        var user = Auth.FetchUser(token);
        Assert.Equal((42, "ali", "Ali", "Rezaei"), (user.UserId, user.UserName, user.Name, user.Family));

        var parts = token.Split('.');
        // The payload of another token between this token's header and signature must fail the
        // signature check.
        var forged = Auth.CreateJwtToken(1, "admin", "", "").Split('.')[1];
        Assert.Null(Auth.FetchUser($"{parts[0]}.{forged}.{parts[2]}"));
        Assert.Null(Auth.FetchUser(token[..^2] + (token[^2] == 'A' ? "BB" : "AA")));
        Assert.Null(Auth.FetchUser(null));
    }
}
