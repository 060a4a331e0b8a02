/*
 * Registers the three H5P repositories as transient services, with a new instance per resolution.
 * Returns the same collection so calls can be chained.
 */
using Data.H5P.H5P;
using Data.H5P.H5PActivityStatus;
using Data.H5P.H5PScore;
using Microsoft.Extensions.DependencyInjection;

namespace Data.H5P
{
    public static class H5PRepositoryMapper
    {
        public static IServiceCollection AddH5PRepositoryMapper(this IServiceCollection services)
        {
            services.AddTransient<IH5PRepository, H5PRepository>();
            services.AddTransient<IH5PActivityStatusRepository, H5PActivityStatusRepository>();
            services.AddTransient<IH5PScoreRepository, H5PScoreRepository>();
            return services;
        }

    }
}
