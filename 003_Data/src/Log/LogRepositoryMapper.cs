/*
 * Registers the four log repositories as transient services, so each resolution creates a new
 * instance, and returns the collection so calls can be chained.
 */
using Data.Log.ActivityLog;
using Data.Log.EntityType;
using Data.Log.OrderTemplate;
using Data.Log.Template;
using Framework.Setting;
using Microsoft.Extensions.DependencyInjection;

namespace Data.Log
{
    public static class LogRepositoryMapper
    {
        public static IServiceCollection AddLogRepositoryMapper(this IServiceCollection services)
        {
            // Each of these repositories opens and disposes its own connection on every call, so
            // no connection is held between resolutions.
            services.AddTransient<IEntityTypeRepository, EntityTypeRepository>();
            services.AddTransient<IOrderTemplateRepository, OrderTemplateRepository>();
            services.AddTransient<ITemplateRepository, TemplateRepository>();
            services.AddTransient<IActivityLogRepository, ActivityLogRepository>();
            return services;
        }
    }
}
