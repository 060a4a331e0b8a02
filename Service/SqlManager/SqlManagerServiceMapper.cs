/*
 * Registers SqlManagerService as the transient ISqlManagerService implementation; returns the same
 * collection for chained registration calls.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.SqlManager.SqlManager;

namespace Service.SqlManager;

public static class SqlManagerServiceMapper
{
    public static IServiceCollection AddSqlManagerServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<ISqlManagerService, SqlManagerService>();
        return services;
    }
}
