using Data;
using Microsoft.Extensions.DependencyInjection;
using Service.AccessLevel;
using Service.Basic;
using Service.Certificate;
using Service.Department;
using Service.Faq;
using Service.Language;
using Service.LearningPath;
using Service.LMS;
using Service.Log;
using Service.Payment;
using Service.Resources;
using Service.Setting;
using Service.SqlManager;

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
        services.AddCertificateServiceMapper();
        services.AddDepartmentServiceMapper();
        services.AddFaqServiceMapper();
        services.AddLanguageServiceMapper();
        services.AddLearningPathServiceMapper();
        services.AddLMSServiceMapper();
        services.AddLogServiceMapper();
        services.AddPaymentServiceMapper();
        services.AddResourcesServiceMapper();
        services.AddSettingServiceMapper();
        services.AddSqlManagerServiceMapper();
        return services;
    }
}
