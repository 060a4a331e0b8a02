using Microsoft.Extensions.DependencyInjection;

namespace Data.Patch;

/// <summary>
/// Registers the patch repositories with the service container.
/// </summary>
public static class PatchRepositoryMapper
{
    public static IServiceCollection AddPatchRepositoryMapper(this IServiceCollection services)
    {
        services.AddTransient<Patch.IPatchRepository, Patch.PatchRepository>();
        return services;
    }
}
