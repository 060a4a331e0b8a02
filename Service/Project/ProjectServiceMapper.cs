/*
 * Registers the project and project-answer services as transient for AddServiceMapper and returns
 * the collection so calls can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.Project.Project;
using Service.Project.ProjectAnswer;

namespace Service.Project;

public static class ProjectServiceMapper
{
    public static IServiceCollection AddProjectServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IProjectService, ProjectService>();
        services.AddTransient<IProjectAnswerService, ProjectAnswerService>();
        return services;
    }
}
