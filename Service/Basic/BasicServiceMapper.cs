using Microsoft.Extensions.DependencyInjection;
using Service.Basic.DisabledModule;

namespace Service.Basic;

public static class BasicServiceMapper
{
    public static IServiceCollection AddBasicServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IDisabledModuleService, DisabledModuleService>();
        return services;
    }
}
