using Data;
using Microsoft.Extensions.DependencyInjection;
using Service.AccessLevel;
using Service.Basic;
using Service.Department;
using Service.Faq;
using Service.Gamification;
using Service.Language;
using Service.Membership;
using Service.Resources;
using Service.Setting;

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
        services.AddBasicServiceMapper();
        services.AddDepartmentServiceMapper();
        services.AddFaqServiceMapper();
        services.AddGamificationServiceMapper();
        services.AddLanguageServiceMapper();
        services.AddMembershipServiceMapper();
        services.AddResourcesServiceMapper();
        services.AddSettingServiceMapper();
        return services;
    }
}
