/*
 * Registers the practice and practice-answer services as transient, so each resolution builds a
 * new instance; AddServiceMapper calls it and the collection is returned for chaining.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.Practice.Practice;
using Service.Practice.PracticeAnswer;

namespace Service.Practice;

public static class PracticeServiceMapper
{
    public static IServiceCollection AddPracticeServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IPracticeService, PracticeService>();
        services.AddTransient<IPracticeAnswerService, PracticeAnswerService>();
        return services;
    }
}
