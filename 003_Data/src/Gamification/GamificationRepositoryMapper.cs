/*
 * Registers the three gamification repositories with the dependency injection container as
 * transient services, each resolution getting a new instance. Returns the collection so calls can
 * be chained.
 */
using Data.Gamification.Badge;
using Data.Gamification.Component;
using Data.Gamification.Point;
using Microsoft.Extensions.DependencyInjection;

namespace Data.Gamification
{
    public static class GamificationRepositoryMapper
    {
        public static IServiceCollection AddGamificationRepositoryMapper(this IServiceCollection services)
        {
            services.AddTransient<IBadgeRepository, BadgeRepository>();
            services.AddTransient<IComponentRepository, ComponentRepository>();
            services.AddTransient<IPointRepository, PointRepository>();
            return services;
        }
    }
}
