/*
 * Registers the exam and exam objection services in dependency injection as transient, and returns
 * the collection so further registrations can chain.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.Exam.Exam;
using Service.Exam.ExamObjection;

namespace Service.Exam;

public static class ExamServiceMapper
{
    public static IServiceCollection AddExamServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IExamService, ExamService>();
        services.AddTransient<IExamObjectionService, ExamObjectionService>();
        return services;
    }
}
