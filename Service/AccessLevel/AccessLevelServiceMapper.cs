/*
 * Registers AccessLevelService as IAccessLevelService, transient: a new instance for each resolve.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Service.AccessLevel;

public static class AccessLevelServiceMapper
{
    public static IServiceCollection AddAccessLevelServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IAccessLevelService, AccessLevelService>();
        return services;
    }
}
