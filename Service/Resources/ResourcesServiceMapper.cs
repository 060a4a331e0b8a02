/*
 * Registers the resource-value service as transient and returns the collection for
 * AddServiceMapper to chain.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.Resources.ResourceValue;

namespace Service.Resources;

public static class ResourcesServiceMapper
{
    public static IServiceCollection AddResourcesServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IResourceValueService, ResourceValueService>();
        return services;
    }
}
