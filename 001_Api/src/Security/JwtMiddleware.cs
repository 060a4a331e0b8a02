/*
 * Lets a request continue only when it carries a JWT that validates against the configured
 * JwtSecretKey, taken from the Token cookie or else the token query parameter. On success the
 * UserName claim and the optional role claim are stored in HttpContext.Items as username and
 * branchId. On any failure a MessageDto with err_Access_Denied is written and the rest of the
 * pipeline is skipped. UseJwtMiddleware adds it for every request, and JwtMiddlewareAnnotation
 * adds it only for endpoints without AnonymousAttribute.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Framework.Attributes;
using Framework.Base;
using Framework.Setting;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.IdentityModel.Tokens;

namespace Api.Security
{
    public class JwtMiddleware
    {
        private readonly RequestDelegate _next;

        public JwtMiddleware(RequestDelegate next)
        {
            _next = next;
        }

        public async Task InvokeAsync(HttpContext context)
        {
            // The cookie takes precedence, and the query string is used only when there is no
            // Token cookie.
            var token = context.Request.Cookies["Token"] ?? (string) context.Request.Query["token"];
            if (!string.IsNullOrEmpty(token))
            {
                try
                {
                    var tokenHandler = new JwtSecurityTokenHandler();
                    var key = Encoding.UTF8.GetBytes(SandBoxManager.GetSettingInfo.JwtSecretKey);
                    // Only the signature and lifetime are checked; issuer and audience are not
                    // validated.
                    tokenHandler.ValidateToken(token, new TokenValidationParameters
                    {
                        ValidateIssuerSigningKey = true,
                        IssuerSigningKey = new SymmetricSecurityKey(key),
                        ValidateIssuer = false,
                        ValidateAudience = false,
                        // set clockskew to zero so tokens expire exactly at token expiration time (instead of 5 minutes later)
                        ClockSkew = TimeSpan.Zero
                    }, out var validatedToken);

                    var jwtToken = (JwtSecurityToken) validatedToken;


                    // First throws when there is no UserName claim, and the catch below absorbs
                    // it, so username stays unset and the request is denied. The role claim is
                    // optional and may store null.
                    context.Items["username"] = jwtToken.Claims.First(x => x.Type == "UserName").Value;
                    context.Items["branchId"] = jwtToken.Claims.FirstOrDefault(x => x.Type == "role")?.Value;
                }
                catch
                {
                }
            }

            // This is reached both when no token was sent and when validation or claim reading
            // failed. The denial is written without an error status, and _next is not called.
            if (context.Items["username"] == null)
            {
                await context.Response.WriteAsJsonAsync(new MessageDto<string>("err_Access_Denied"));
                return;
            }

            await _next(context);
        }
    }

    public static class JwtMiddlewareExtensions
    {
        public static IApplicationBuilder UseJwtMiddleware(this IApplicationBuilder app)
        {
            return app.UseMiddleware<JwtMiddleware>();
        }
    }

    public class JwtMiddlewareAnnotation
    {
        public void Configure(IApplicationBuilder app)
        {
            // Anonymous actions are let through: the middleware guards the others.
            app.UseWhen(c => c.GetEndpoint()?.Metadata.GetMetadata<AnonymousAttribute>() == null, a => a.UseMiddleware<JwtMiddleware>());
        }
    }
}
