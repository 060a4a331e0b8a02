/*
 * Builds this layer's whole dependency-injection setup from a single call. AddDataMapper comes
 * first, then ServiceUtility, then one extension method per area. For the areas shown here, each
 * area method adds its interfaces as transient services. The services shown derive from
 * BaseService and take IUnitOfWork and IServiceUtility in their constructors, so both must be
 * registered for them to resolve. The collection is returned so a host can chain further calls.
 */
using Data;
using Microsoft.Extensions.DependencyInjection;
using Service.AccessLevel;
using Service.Announcement;
using Service.Attachment;
using Service.Basic;
using Service.Certificate;
using Service.Citra;
using Service.Department;
using Service.Exam;
using Service.Faq;
using Service.Forum;
using Service.Gamification;
using Service.H5P;
using Service.Language;
using Service.LearningPath;
using Service.LMS;
using Service.Log;
using Service.Membership;
using Service.Message;
using Service.Payment;
using Service.Practice;
using Service.Project;
using Service.QA;
using Service.Resources;
using Service.Scorm;
using Service.Setting;
using Service.SkyRoom;
using Service.SqlManager;
using Service.Survey;
using Service.VirtualClass;

namespace Service;

public static class ServiceMapper
{
    /// <summary>
    /// Registers the services, one mapper per top-level area, and through AddDataMapper the repositories and the
    /// unit of work they are given.
    /// </summary>
    public static IServiceCollection AddServiceMapper(this IServiceCollection services)
    {
        // Supplies the unit of work and repositories that ServiceUtility and every service
        // constructor shown here depend on.
        services.AddDataMapper();
        // Registered once here rather than in any area mapper, because every BaseService-derived
        // service needs it to build its messages.
        services.AddTransient<IServiceUtility, ServiceUtility>();
        services.AddAccessLevelServiceMapper();
        services.AddAnnouncementServiceMapper();
        services.AddAttachmentServiceMapper();
        services.AddBasicServiceMapper();
        services.AddCertificateServiceMapper();
        services.AddCitraServiceMapper();
        services.AddDepartmentServiceMapper();
        services.AddExamServiceMapper();
        services.AddFaqServiceMapper();
        services.AddForumServiceMapper();
        services.AddGamificationServiceMapper();
        services.AddH5PServiceMapper();
        services.AddLanguageServiceMapper();
        services.AddLearningPathServiceMapper();
        services.AddLMSServiceMapper();
        services.AddLogServiceMapper();
        services.AddMembershipServiceMapper();
        services.AddMessageServiceMapper();
        services.AddPaymentServiceMapper();
        services.AddPracticeServiceMapper();
        services.AddProjectServiceMapper();
        services.AddQAServiceMapper();
        services.AddResourcesServiceMapper();
        services.AddScormServiceMapper();
        services.AddSettingServiceMapper();
        services.AddSkyRoomServiceMapper();
        services.AddSqlManagerServiceMapper();
        services.AddSurveyServiceMapper();
        services.AddVirtualClassServiceMapper();
        return services;
    }
}
