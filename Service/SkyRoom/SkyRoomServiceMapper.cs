/*
 * Registers SkyRoomService as the transient ISkyRoomService implementation and returns the
 * collection so calls can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.SkyRoom.SkyRoom;

namespace Service.SkyRoom;

public static class SkyRoomServiceMapper
{
    public static IServiceCollection AddSkyRoomServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<ISkyRoomService, SkyRoomService>();
        return services;
    }
}
