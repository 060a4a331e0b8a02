/*
 * Registers the announcement and closed-announcement services against their interfaces as
 * transient, so each resolve gets a new instance.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.Announcement.Announcement;
using Service.Announcement.ClosedAnnouncement;

namespace Service.Announcement;

public static class AnnouncementServiceMapper
{
    public static IServiceCollection AddAnnouncementServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IAnnouncementService, AnnouncementService>();
        services.AddTransient<IClosedAnnouncementService, ClosedAnnouncementService>();
        return services;
    }
}
