/*
 * Registers eleven practice repository interfaces with their implementations in the dependency
 * injection container, each as transient.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Data.Practice;

public static class PracticeRepositoryMapper
{
    /// <summary>
    /// Extension on IServiceCollection that returns the same collection so startup code can chain
    /// further registrations.
    /// </summary>
    public static IServiceCollection AddPracticeRepositoryMapper(this IServiceCollection services)
    {
        // Transient means each resolution builds a new repository, so no instance is shared
        // between consumers. Calling this method twice adds duplicate entries, and resolving a
        // single service returns the last one registered.
        services.AddTransient<Practice.IPracticeRepository, Practice.PracticeRepository>();
        // Interfaces and classes are qualified by their sub-namespace because the mapper sits in
        // Data.Practice, above them.
        services.AddTransient<PracticeActivityStatus.IPracticeActivityStatusRepository,
            PracticeActivityStatus.PracticeActivityStatusRepository>();
        services.AddTransient<PracticeAnswer.IPracticeAnswerRepository, PracticeAnswer.PracticeAnswerRepository>();
        services.AddTransient<PracticeAnswerAttachmentFile.IPracticeAnswerAttachmentFileRepository, PracticeAnswerAttachmentFile.PracticeAnswerAttachmentFileRepository>();
        services.AddTransient<PracticeAnswerFeedBack.IPracticeAnswerFeedBackRepository, PracticeAnswerFeedBack.PracticeAnswerFeedBackRepository>();
        services.AddTransient<PracticeAnswerFeedbackAttachmentFile.IPracticeAnswerFeedbackAttachmentFileRepository, PracticeAnswerFeedbackAttachmentFile.PracticeAnswerFeedbackAttachmentFileRepository>();
        services.AddTransient<PracticeAnswerScore.IPracticeAnswerScoreRepository, PracticeAnswerScore.PracticeAnswerScoreRepository>();
        services.AddTransient<PracticeAnswerScoreLog.IPracticeAnswerScoreLogRepository, PracticeAnswerScoreLog.PracticeAnswerScoreLogRepository>();
        services.AddTransient<PracticeAttachmentFile.IPracticeAttachmentFileRepository, PracticeAttachmentFile.PracticeAttachmentFileRepository>();
        services.AddTransient<PracticeCompletionCondition.IPracticeCompletionConditionRepository, PracticeCompletionCondition.PracticeCompletionConditionRepository>();
        services.AddTransient<PracticePoint.IPracticePointRepository, PracticePoint.PracticePointRepository>();

        return services;
    }
}
