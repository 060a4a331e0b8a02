/*
 * Registers the section-detail service for dependency injection as transient, so each resolution
 * gets a new instance. Returns the collection for chaining.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.LearningPath.SectionDetail;

namespace Service.LearningPath;

public static class LearningPathServiceMapper
{
    public static IServiceCollection AddLearningPathServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<ISectionDetailService, SectionDetailService>();
        return services;
    }
}
