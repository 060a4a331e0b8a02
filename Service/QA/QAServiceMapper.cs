/*
 * Registers the user-question service as transient and returns the collection for AddServiceMapper
 * to chain.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.QA.UserQuestion;

namespace Service.QA;

public static class QAServiceMapper
{
    public static IServiceCollection AddQAServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IUserQuestionService, UserQuestionService>();
        return services;
    }
}
