/*
 * Registers both announcement repositories as transient services, so each resolution gets a new
 * instance, and returns the same collection so registration calls can be chained.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Data.Announcement;

public static class AnnouncementRepositoryMapper
{
    public static IServiceCollection AddAnnouncementRepositoryMapper(this IServiceCollection services)
    {
        services.AddTransient<Announcement.IAnnouncementRepository, Announcement.AnnouncementRepository>();
        services.AddTransient<ClosedAnnouncement.IClosedAnnouncementRepository, ClosedAnnouncement.ClosedAnnouncementRepository>();
        return services;
    }
}
