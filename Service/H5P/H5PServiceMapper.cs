/*
 * Registers the H5P service in dependency injection as transient and returns the collection.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.H5P.H5P;

namespace Service.H5P;

public static class H5PServiceMapper
{
    public static IServiceCollection AddH5PServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IH5PService, H5PService>();
        return services;
    }
}
