/*
 * Registers the ten basic-data services against their interfaces, all as transient, so each
 * resolution builds a new service. The method returns the collection it was given, so the call can
 * be chained with the other mappers at startup.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.Basic.CourseEssence;
using Service.Basic.CourseRequestReason;
using Service.Basic.CourseType;
using Service.Basic.DisabledModule;
using Service.Basic.EducationMethod;
using Service.Basic.EducationType;
using Service.Basic.EducationalCertificate;
using Service.Basic.EducationalField;
using Service.Basic.EmployeeType;
using Service.Basic.UnnecessaryCourseReason;

namespace Service.Basic;

public static class BasicServiceMapper
{
    /// <summary>
    /// The order of these lines carries no meaning. Calling the method twice adds a second
    /// registration for each interface, and the container then resolves the last one.
    /// </summary>
    public static IServiceCollection AddBasicServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<ICourseEssenceService, CourseEssenceService>();
        services.AddTransient<ICourseRequestReasonService, CourseRequestReasonService>();
        services.AddTransient<ICourseTypeService, CourseTypeService>();
        services.AddTransient<IDisabledModuleService, DisabledModuleService>();
        services.AddTransient<IEducationMethodService, EducationMethodService>();
        services.AddTransient<IEducationTypeService, EducationTypeService>();
        services.AddTransient<IEducationalCertificateService, EducationalCertificateService>();
        services.AddTransient<IEducationalFieldService, EducationalFieldService>();
        services.AddTransient<IEmployeeTypeService, EmployeeTypeService>();
        services.AddTransient<IUnnecessaryCourseReasonService, UnnecessaryCourseReasonService>();
        return services;
    }
}
