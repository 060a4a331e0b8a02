/*
 * Registers the activity-log service for dependency injection as transient, so each resolution
 * gets a new instance. Returns the collection for chaining.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.Log.ActivityLog;

namespace Service.Log;

public static class LogServiceMapper
{
    public static IServiceCollection AddLogServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IActivityLogService, ActivityLogService>();
        return services;
    }
}
