/*
 * Registers the six LMS service interfaces with their implementations in the dependency-injection
 * container. Each is transient, so every resolution builds a new instance. The collection is
 * returned so the registration call can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.LMS.Branch;
using Service.LMS.Lesson;
using Service.LMS.PresentedLesson;
using Service.LMS.PresentedLessonScore;
using Service.LMS.TakeCourse;
using Service.LMS.Term;

namespace Service.LMS;

public static class LMSServiceMapper
{
    public static IServiceCollection AddLMSServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IBranchService, BranchService>();
        services.AddTransient<ILessonService, LessonService>();
        services.AddTransient<IPresentedLessonScoreService, PresentedLessonScoreService>();
        services.AddTransient<IPresentedLessonService, PresentedLessonService>();
        services.AddTransient<ITakeCourseService, TakeCourseService>();
        services.AddTransient<ITermService, TermService>();
        return services;
    }
}
