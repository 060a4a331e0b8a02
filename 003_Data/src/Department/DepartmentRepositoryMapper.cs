/*
 * Registers the department stores as transient interface-to-class mappings, so each resolution
 * creates a new repository, and returns the collection for chaining.
 */
using System.Data.SqlClient;
using Dapper;
using Microsoft.Extensions.DependencyInjection;
using Data.Department.UserDepartment;
using Data.Department.Department;
using Data.Department.DepartmentCalendar;
using Data.Department.DepartmentManager;
using Data.Department.DepartmentVc;
using Data.Department.PresentedLessonDepartment;
using Data.Department.SecondaryPresentedLessonDepartment;

namespace Data.Department
{
    public static class DepartmentRepositoryMapper
    {
        /// <summary>
        /// Covers seven stores. DepartmentManagerRepository is resolved through this container, yet
        /// its branch-aware checks construct SettingRepository and UserRepository themselves, so
        /// those two are not injected into it.
        /// </summary>
        public static IServiceCollection AddDepartmentRepositoryMapper(this IServiceCollection services)
        {
            services.AddTransient<IDepartmentRepository, DepartmentRepository>();
            services.AddTransient<IDepartmentCalendarRepository, DepartmentCalendarRepository>();
            services.AddTransient<IDepartmentManagerRepository, DepartmentManagerRepository>();
            services.AddTransient<IDepartmentVcRepository, DepartmentVcRepository>();
            services.AddTransient<IPresentedLessonDepartmentRepository, PresentedLessonDepartmentRepository>();
            services.AddTransient<ISecondaryPresentedLessonDepartmentRepository, SecondaryPresentedLessonDepartmentRepository>();
            services.AddTransient<IUserDepartmentRepository, UserDepartmentRepository>();
            return services;
        }
    }
}
