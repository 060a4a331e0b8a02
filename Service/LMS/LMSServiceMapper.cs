using Microsoft.Extensions.DependencyInjection;
using Service.LMS.Branch;

namespace Service.LMS;

public static class LMSServiceMapper
{
    public static IServiceCollection AddLMSServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IBranchService, BranchService>();
        return services;
    }
}
