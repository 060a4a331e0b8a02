/*
 * Registers the Citra service and the Citra participant service as transient, so each resolution
 * builds a new instance, and returns the collection for chaining.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.Citra.Citra;
using Service.Citra.CitraParticipant;

namespace Service.Citra;

public static class CitraServiceMapper
{
    public static IServiceCollection AddCitraServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<ICitraService, CitraService>();
        services.AddTransient<ICitraParticipantService, CitraParticipantService>();
        return services;
    }
}
