/*
 * Registers the data layer with the dependency injection container by chaining one registration
 * call per feature area, after the framework's own, and finally mapping IUnitOfWork to a transient
 * implementation.
 */
using Data.Basic;
using Microsoft.Extensions.DependencyInjection;
using Data.Attachment;
using Data.Resource;
using Data.Language;
using Data.Payment;
using Data.LearningPath;
using Data.Message;
using Data.VirtualClass;
using Data.LMS;
using Data.Notification;
using Data.Export;
using Data.Forum;
using Data.Survey;
using Data.Certificate;
using Data.Department;
using Data.Patch;
using Data.Setting;
using Data.Skyroom;
using Data.Practice;
using Data.Exam;
using Data.Announcement;
using Data.H5P;
using Data.Scorm;
using Data.Log;
using Data.SqlManager;
using Data.Project;
using Data.Gamification;
using Data.Faq;
using Data.QA;
using Data.Bralenex;
using Data.Membership;
using Data.UnitOfWork;
using Framework;
using Data.Security;

namespace Data;

public static class DataMapper
{
    /// <summary>
    /// Extension method, so startup code calls it as services.AddDataMapper(); the collection is
    /// changed in place and handed back for further chaining.
    /// </summary>
    public static IServiceCollection AddDataMapper(this IServiceCollection services)
    {
        // Order matters only where two calls register the same service type: resolving a single
        // instance then yields the later registration. The name UnitOfWork.UnitOfWork is needed
        // because, inside namespace Data, the bare name UnitOfWork binds to the Data.UnitOfWork
        // namespace. Transient means every resolution gets a new instance.
        services.AddFrameworkMapper()
            .AddAnnouncementRepositoryMapper()
            .AddAttachmentRepositoryMapper()
            .AddBasicRepositoryMapper()
            .AddCertificateRepositoryMapper()
            .AddDepartmentRepositoryMapper()
            .AddExamRepositoryMapper()
            .AddExportRepositoryMapper()
            .AddForumRepositoryMapper()
            .AddGamificationRepositoryMapper()
            .AddLanguageRepositoryMapper()
            .AddLearningPathRepositoryMapper()
            .AddLMSRepositoryMapper()
            .AddMembershipRepositoryMapper()
            .AddMessageRepositoryMapper()
            .AddNotificationRepositoryMapper()
            .AddPatchRepositoryMapper()
            .AddPaymentRepositoryMapper()
            .AddPracticeRepositoryMapper()
            .AddResourceRepositoryMapper()
            .AddScormRepositoryMapper()
            .AddSecurityRepositoryMapper()
            .AddSettingRepositoryMapper()
            .AddSkyroomRepositoryMapper()
            .AddSurveyRepositoryMapper()
            .AddVirtualClassRepositoryMapper()
            .AddH5PRepositoryMapper()
            .AddLogRepositoryMapper()
            .AddSqlManagerRepositoryMapper()
            .AddProjectRepositoryMapper()
            .AddFaqRepositoryMapper()
            .AddQARepositoryMapper()
            .AddBralenexRepositoryMapper()
            .AddTransient<IUnitOfWork,UnitOfWork.UnitOfWork>();

        // The chain's result is discarded; the same collection passed in is returned.
        return services;
    }
}
