/*
 * Registers the basic-data repositories with the dependency injection container. Each interface is
 * mapped to its concrete repository as a transient service, so every resolution builds a new
 * repository instance. The method extends IServiceCollection and returns the same collection, so
 * startup code can chain further registrations.
 */
using Data.Basic.City;
using Data.Basic.CourseEssence;
using Data.Basic.CourseRequestReason;
using Data.Basic.CourseType;
using Data.Basic.DisabledModule;
using Data.Basic.EducationalCertificate;
using Data.Basic.EducationalField;
using Data.Basic.EducationMethod;
using Data.Basic.EducationType;
using Data.Basic.EmployeeType;
using Data.Basic.Module;
using Data.Basic.UnnecessaryCourseReason;
using Microsoft.Extensions.DependencyInjection;
using Data.Basic.Province;
using Data.Basic.Agent;

namespace Data.Basic;
public static class BasicRepositoryMapper
{
    /// <summary>
    /// Call once at startup, before any of these interfaces are resolved. Calling it again adds
    /// duplicate registrations, and for a single interface the container resolves the last one
    /// added.
    /// </summary>
    public static IServiceCollection AddBasicRepositoryMapper(this IServiceCollection services)
    {
        services.AddTransient<ICityRepository, CityRepository>();
        services.AddTransient<IDisabledModuleRepository, DisabledModuleRepository>();
        services.AddTransient<IModuleRepository, ModuleRepository>();
        services.AddTransient<IProvinceRepository, ProvinceRepository>();
        services.AddTransient<IAgentRepository, AgentRepository>();
        services.AddTransient<IEmployeeTypeRepository, EmployeeTypeRepository>();
        services.AddTransient<IEducationalFieldRepository, EducationalFieldRepository>();
        services.AddTransient<ICourseRequestReasonRepository, CourseRequestReasonRepository>();
        services.AddTransient<IUnnecessaryCourseReasonRepository, UnnecessaryCourseReasonRepository>();
        services.AddTransient<IEducationMethodRepository, EducationMethodRepository>();
        services.AddTransient<IEducationTypeRepository, EducationTypeRepository>();
        services.AddTransient<IEducationalCertificateRepository, EducationalCertificateRepository>();
        services.AddTransient<ICourseTypeRepository, CourseTypeRepository>();
        services.AddTransient<ICourseEssenceRepository, CourseEssenceRepository>();
        return services;
    }
}
