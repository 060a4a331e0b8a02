/*
 * Registers SurveyService as the transient ISurveyService implementation and returns the
 * collection so registrations can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.Survey.Survey;

namespace Service.Survey;

public static class SurveyServiceMapper
{
    public static IServiceCollection AddSurveyServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<ISurveyService, SurveyService>();
        return services;
    }
}
