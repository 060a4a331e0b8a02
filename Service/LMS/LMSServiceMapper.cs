using Microsoft.Extensions.DependencyInjection;
using Service.LMS.Branch;
using Service.LMS.PresentedLesson;

namespace Service.LMS;

public static class LMSServiceMapper
{
    public static IServiceCollection AddLMSServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IBranchService, BranchService>();
        services.AddTransient<IPresentedLessonService, PresentedLessonService>();
        return services;
    }
}
