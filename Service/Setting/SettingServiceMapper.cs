/*
 * Registers SettingService as the transient ISettingService implementation and returns the
 * collection so calls can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.Setting.Setting;

namespace Service.Setting;

public static class SettingServiceMapper
{
    public static IServiceCollection AddSettingServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<ISettingService, SettingService>();
        return services;
    }
}
