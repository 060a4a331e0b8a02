/*
 * Registers the meeting, meeting group and meeting participant repositories as transient services
 * behind their interfaces, so each resolution gets a new instance, and returns the collection so
 * registrations can be chained.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Data.VirtualClass;

public static class VirtualClassRepositoryMapper
{

    public static IServiceCollection AddVirtualClassRepositoryMapper(this IServiceCollection services)
    {
        services.AddTransient<VirtualClass.Meeting.IMeetingRepository, VirtualClass.Meeting.MeetingRepository>();
        services.AddTransient<VirtualClass.MeetingGroup.IMeetingGroupRepository, VirtualClass.MeetingGroup.MeetingGroupRepository>();
        services.AddTransient<VirtualClass.MeetingParticipant.IMeetingParticipantRepository, VirtualClass.MeetingParticipant.MeetingParticipantRepository>();
        return services;
    }
}
