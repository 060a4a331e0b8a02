using Data;
using Microsoft.Extensions.DependencyInjection;
using Service.AccessLevel;
using Service.Announcement;
using Service.Basic;
using Service.Citra;
using Service.Department;
using Service.Exam;
using Service.Faq;
using Service.Forum;
using Service.Gamification;
using Service.Language;
using Service.LMS;
using Service.Membership;
using Service.Message;
using Service.QA;
using Service.Resources;
using Service.Setting;
using Service.SkyRoom;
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
        services.AddDataMapper();
        services.AddTransient<IServiceUtility, ServiceUtility>();
        services.AddAccessLevelServiceMapper();
        services.AddAnnouncementServiceMapper();
        services.AddBasicServiceMapper();
        services.AddCitraServiceMapper();
        services.AddDepartmentServiceMapper();
        services.AddExamServiceMapper();
        services.AddFaqServiceMapper();
        services.AddForumServiceMapper();
        services.AddGamificationServiceMapper();
        services.AddLanguageServiceMapper();
        services.AddLMSServiceMapper();
        services.AddMembershipServiceMapper();
        services.AddMessageServiceMapper();
        services.AddQAServiceMapper();
        services.AddResourcesServiceMapper();
        services.AddSettingServiceMapper();
        services.AddSkyRoomServiceMapper();
        services.AddVirtualClassServiceMapper();
        return services;
    }
}
