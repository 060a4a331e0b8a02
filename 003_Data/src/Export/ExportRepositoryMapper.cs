/*
 * Registers the export-type repository as a transient service, so every resolution of its
 * interface creates a new instance.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Data.Export;

public static class ExportRepositoryMapper
{

    public static IServiceCollection AddExportRepositoryMapper(this IServiceCollection services)
    {
        services.AddTransient<ExportType.IExportTypeRepository, ExportType.ExportTypeRepository>();
        return services;
    }
}
