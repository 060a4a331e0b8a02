/*
 * Registers the three notification repository interfaces with their implementations as transient
 * services and returns the same collection for chaining.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Data.Notification;

/// <summary>
/// Registers the notification repositories with the service container.
/// </summary>
public static class NotificationRepositoryMapper
{
    public static IServiceCollection AddNotificationRepositoryMapper(this IServiceCollection services)
    {
        // With a transient lifetime, each resolution builds a fresh repository instance.
        services.AddTransient<Notification.INotificationRepository, Notification.NotificationRepository>();
        services.AddTransient<NotificationEntity.INotificationEntityRepository, NotificationEntity.NotificationEntityRepository>();
        services.AddTransient<NotificationReciever.INotificationRecieverRepository, NotificationReciever.NotificationRecieverRepository>();
        return services;
    }
}
