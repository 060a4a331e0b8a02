using Microsoft.Extensions.DependencyInjection;
using Service.VirtualClass.Meeting;

namespace Service.VirtualClass;

public static class VirtualClassServiceMapper
{
    public static IServiceCollection AddVirtualClassServiceMapper(this IServiceCollection services)
    {
        // The registration is transient, so each resolution builds a new MeetingService with its
        // injected dependencies.
        services.AddTransient<IMeetingService, MeetingService>();
        return services;
    }
}
