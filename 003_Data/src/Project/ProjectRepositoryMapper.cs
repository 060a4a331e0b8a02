/*
 * Registers every project repository interface with its implementation in the dependency injection
 * container, so a service can ask for the interface and receive the concrete repository.
 */
using Data.Project.Project;
using Data.Project.ProjectActivityStatus;
using Data.Project.ProjectAnswer;
using Data.Project.ProjectAnswerAttachmentFile;
using Data.Project.ProjectAnswerFeedBack;
using Data.Project.ProjectAnswerFeedbackAttachmentFile;
using Data.Project.ProjectAttachmentFile;
using Data.Project.ProjectCompletionCondition;
using Data.Project.ProjectScore;
using Data.Project.ProjectScoreLog;
using Microsoft.Extensions.DependencyInjection;

namespace Data.Project;

public static class ProjectRepositoryMapper
{
    /// <summary>
    /// Meant to be called once during startup; it returns the same collection it was given, so
    /// startup code can chain it with the other Add...RepositoryMapper calls.
    /// </summary>
    public static IServiceCollection AddProjectRepositoryMapper(this IServiceCollection services)
    {
        // Transient lifetime gives every consumer a new repository instance on each resolution, so
        // no instance is shared between requests or services.
        services.AddTransient<IProjectRepository, ProjectRepository>();
        services.AddTransient<IProjectActivityStatusRepository, ProjectActivityStatusRepository>();
        services.AddTransient<IProjectAnswerRepository, ProjectAnswerRepository>();
        services.AddTransient<IProjectAnswerAttachmentFileRepository, ProjectAnswerAttachmentFileRepository>();
        services.AddTransient<IProjectAnswerFeedBackRepository, ProjectAnswerFeedBackRepository>();
        services.AddTransient<IProjectAnswerFeedbackAttachmentFileRepository, ProjectAnswerFeedbackAttachmentFileRepository>();
        services.AddTransient<IProjectScoreRepository, ProjectScoreRepository>();
        services.AddTransient<IProjectScoreLogRepository, ProjectScoreLogRepository>();
        services.AddTransient<IProjectAttachmentFileRepository, ProjectAttachmentFileRepository>();
        services.AddTransient<IProjectCompletionConditionRepository, ProjectompletionConditionRepository>();
        return services;

    }
}
