/*
 * Registers the department service and the department VC service as transient and returns the
 * collection so registrations can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.Department.Department;
using Service.Department.DepartmentVc;

namespace Service.Department;

public static class DepartmentServiceMapper
{
    public static IServiceCollection AddDepartmentServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IDepartmentService, DepartmentService>();
        services.AddTransient<IDepartmentVcService, DepartmentVcService>();
        return services;
    }
}
