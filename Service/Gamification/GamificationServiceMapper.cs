/*
 * Registers the gamification service in dependency injection as transient and returns the
 * collection.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.Gamification.Point;

namespace Service.Gamification;

public static class GamificationServiceMapper
{
    public static IServiceCollection AddGamificationServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IGamificationService, GamificationService>();
        return services;
    }
}
