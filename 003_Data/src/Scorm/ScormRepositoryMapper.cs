/*
 * Registers the four SCORM repositories (package, activity status, point and score) with transient
 * lifetime, so each resolution creates a new instance; the method returns the collection for
 * chaining.
 */
using Data.Scorm.Scorm;
using Data.Scorm.ScormActivityStatus;
using Data.Scorm.ScormPoint;
using Data.Scorm.ScormScore;
using Microsoft.Extensions.DependencyInjection;

namespace Data.Scorm;

public static class ScormRepositoryMapper
{
    public static IServiceCollection AddScormRepositoryMapper(this IServiceCollection services)
    {
        services.AddTransient<IScormRepository, ScormRepository>();
        services.AddTransient<IScormActivityStatusRepository, ScormActivityStatusRepository>();
        services.AddTransient<IScormPointRepository, ScormPointRepository>();
        services.AddTransient<IScormScoreRepository, ScormScoreRepository>();
        return services;
    }
}
