/*
 * Registers the three request utilities as transient services, so each GetService call in BaseApi
 * or ExceptionMiddleware creates a new instance. BranchSetting's setting lists still persist
 * across instances because they live in ICacheManager.
 */
using Api.Utility.BranchSetting;
using Api.Utility.CurrentUserManager;
using Api.Utility.Resource;
using Microsoft.Extensions.DependencyInjection;

namespace Api.Utility
{
    public static class UtilityMapper
    {
        public static IServiceCollection AddUtilityMapper(this IServiceCollection services)
        {
            // The class names are qualified because, inside Api.Utility, a bare
            // CurrentUserManager, Resource or BranchSetting would resolve to the namespace of that
            // name.
            services.AddTransient<ICurrentUserManager, CurrentUserManager.CurrentUserManager>();
            services.AddTransient<IResource, Resource.Resource>();
            services.AddTransient<IBranchSetting, BranchSetting.BranchSetting>();
            
            return services;
        }
    }
}
