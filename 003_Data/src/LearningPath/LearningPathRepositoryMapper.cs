/*
 * Registers the learning-path repositories with the dependency-injection container through one
 * extension method, so startup code can add them all with a single call on its IServiceCollection.
 * Each interface is mapped to its concrete repository as transient, so every resolution builds a
 * new instance and no repository state is shared between consumers. The method returns the same
 * collection it was given, letting registrations be chained.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Data.LearningPath;

/// <summary>
/// Static because C# extension methods must be declared in a non-generic static class.
/// </summary>
public static class LearningPathRepositoryMapper
{
    /// <summary>
    /// Meant to run once at startup; calling it again adds duplicate descriptors, and the container
    /// then resolves the last registration for each interface.
    /// </summary>
    public static IServiceCollection AddLearningPathRepositoryMapper(this IServiceCollection services)
    {
        // Types are named relative to Data.LearningPath, so Section.ISectionRepository resolves to
        // the Data.LearningPath.Section namespace.
        services.AddTransient<Section.ISectionRepository, Section.SectionRepository>();
        services.AddTransient<SectionDetail.ISectionDetailRepository, SectionDetail.SectionDetailRepository>();
        services.AddTransient<SectionDetailAttachmentFile.ISectionDetailAttachmentFileRepository, SectionDetailAttachmentFile.SectionDetailAttachmentFileRepository>();
        services.AddTransient<SectionDetailExam.ISectionDetailExamRepository, SectionDetailExam.SectionDetailExamRepository>();
        services.AddTransient<SectionDetailJump.ISectionDetailJumpRepository, SectionDetailJump.SectionDetailJumpRepository>();
        services.AddTransient<SectionDetailMeeting.ISectionDetailMeetingRepository, SectionDetailMeeting.SectionDetailMeetingRepository>();
        services.AddTransient<SectionDetailMeetingActivityStatus.ISectionDetailMeetingActivityStatusRepository, SectionDetailMeetingActivityStatus.SectionDetailMeetingActivityStatusRepository>();
        services.AddTransient<SectionDetailMeetingCompletionCondition.ISectionDetailMeetingCompletionConditionRepository, SectionDetailMeetingCompletionCondition.SectionDetailMeetingCompletionConditionRepository>();
        services.AddTransient<SectionDetailMeetingPoint.ISectionDetailMeetingPointRepository, SectionDetailMeetingPoint.SectionDetailMeetingPointRepository>();
        services.AddTransient<SectionDetailMeetingScore.ISectionDetailMeetingScoreRepository, SectionDetailMeetingScore.SectionDetailMeetingScoreRepository>();
        services.AddTransient<SectionDetailMeetingSession.ISectionDetailMeetingSessionRepository, SectionDetailMeetingSession.SectionDetailMeetingSessionRepository>();
        services.AddTransient<SectionDetailPractice.ISectionDetailPracticeRepository, SectionDetailPractice.SectionDetailPracticeRepository>();
        services.AddTransient<SectionDetailPrerequisite.ISectionDetailPrerequisiteRepository, SectionDetailPrerequisite.SectionDetailPrerequisiteRepository>();
        services.AddTransient<SectionDetailScorm.ISectionDetailScormRepository, SectionDetailScorm.SectionDetailScormRepository>();
        services.AddTransient<SectionDetailSurvey.ISectionDetailSurveyRepository, SectionDetailSurvey.SectionDetailSurveyRepository>();
        services.AddTransient<SectionDetailTopic.ISectionDetailTopicRepository, SectionDetailTopic.SectionDetailTopicRepository>();
        // The order of these lines does not matter, since each interface is registered exactly
        // once; UserEntranceStatus and SectionDetailProject can sit anywhere in the list.
        services.AddTransient<UserEntranceStatus.IUserEntranceStatusRepository, UserEntranceStatus.UserEntranceStatusRepository>();
        services.AddTransient<SectionDetailProject.ISectionDetailProjectRepository, SectionDetailProject.SectionDetailProjectRepository>();


        return services;
    }
}
