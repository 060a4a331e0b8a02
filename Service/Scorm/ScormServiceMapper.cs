/*
 * Registers the SCORM service as transient and returns the collection so AddServiceMapper can
 * chain calls.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.Scorm.Scorm;

namespace Service.Scorm;

public static class ScormServiceMapper
{
    public static IServiceCollection AddScormServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IScormService, ScormService>();
        return services;
    }
}
