/*
 * Configures and starts the web host; requests pass through ExceptionMiddleware before reaching
 * controllers at Api/{controller}/{action}.
 */
using ARAS.Initial;
using ARAS.Middleware;
using ARAS.Service.Membership.User;
using ARAS.Utility.SandBoxManager;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllers();
builder.Services.AddScoped<IUserService, UserService>();
builder.Services.AddHostedService<InitialStart>();

var app = builder.Build();
// Set before Run, so the static connection-string lookup in BaseService has configuration when the
// first request arrives.
SandBoxManager.Configuration = app.Configuration;
app.UseMiddleware<ExceptionMiddleware>();
app.MapControllerRoute("default", "Api/{controller}/{action}");
app.Run();
