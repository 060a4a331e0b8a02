/*
 * Registers the resource key and resource value repositories with transient lifetime, so each
 * resolution of either interface creates a new instance.
 */
using Data.Resource.ResourceKey;
using Data.Resource.ResourceValue;
using Microsoft.Extensions.DependencyInjection;

namespace Data.Resource;

public static class ResourceRepositoryMapper
{
    public static IServiceCollection AddResourceRepositoryMapper(this IServiceCollection services)
    {
        services.AddTransient<IResourceKeyRepository, ResourceKeyRepository>();
        services.AddTransient<IResourceValueRepository, ResourceValueRepository>();
        return services;
    }
}
