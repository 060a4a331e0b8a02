/*
 * Extension method that adds the framework's cache, cookie, notification and captcha services to a
 * service collection so a host can register all four in one call.
 */
using Caldabex.LMS.Framework.Notification;
using Framework.Cache;
using Framework.Captcha;
using Framework.Cookie;
using Microsoft.Extensions.DependencyInjection;

namespace Framework;

public static class FrameworkMapper
{
    /// <summary>
    /// Registers the framework's services. The cache needs AddMemoryCache, the cookies IHttpContextAccessor.
    /// </summary>
    public static IServiceCollection AddFrameworkMapper(this IServiceCollection services)
    {
        // Each service is transient, so every resolution builds a new instance.
        services.AddTransient<ICacheManager, CacheManager>();
        services.AddTransient<ICookieManager, CookieManager>();
        services.AddTransient<INotificationManager, Notification.NotificationManager>();
        services.AddTransient<ICaptchaRepository, CaptchaRepository>();
        return services;
    }
}
