/*
 * Registers SqlManagerRepository as the transient implementation of ISqlManagerRepository and
 * returns the collection so calls can be chained.
 */
using Data.SqlManager.SqlManager;

using Microsoft.Extensions.DependencyInjection;

namespace Data.SqlManager
{
    public static class SqlManagerRepositoryMapper
    {
        public static IServiceCollection AddSqlManagerRepositoryMapper(this IServiceCollection services)
        {
            services.AddTransient<ISqlManagerRepository, SqlManagerRepository>();

            return services;
        }
    }
}
