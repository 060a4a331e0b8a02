/*
 * Registers the two question-and-answer repositories with transient lifetime, so every resolution
 * of either interface yields a new instance.
 */
using Data.QA.QuestionAnswer;
using Data.QA.UserQuestion;
using Microsoft.Extensions.DependencyInjection;

namespace Data.QA;

public static class QARepositoryMapper
{
    public static IServiceCollection AddQARepositoryMapper(this IServiceCollection services)
    {
        services.AddTransient<IUserQuestionRepository, UserQuestionRepository>();
        services.AddTransient<IQuestionAnswerRepository, QuestionAnswerRepository>();
        return services;
    }
}
