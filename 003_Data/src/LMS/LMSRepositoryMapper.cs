/*
 * Registers the LMS repository implementations with the dependency-injection container, so each
 * repository can be resolved by its interface. Every pair is added as transient, so each
 * resolution creates a new repository instance and none is shared between consumers. The method
 * only adds registrations and then returns the same collection.
 */
using Data.LMS.Branch;
using Data.LMS.PresentedLessonScore;
using Data.LMS.TakeCoursePrerequisite;
using Data.LMS.Tag;
using Data.LMS.Term;
using Data.LMS.UserTakeCourse;
using Framework.Setting;
using Microsoft.Extensions.DependencyInjection;

namespace Data.LMS;

/// <summary>
/// Static holder for the extension method; it keeps no state of its own.
/// </summary>
public static class LMSRepositoryMapper
{
    public static IServiceCollection AddLMSRepositoryMapper(this IServiceCollection services)
    {
        // Interfaces whose sub-namespace is imported at the top are named directly. The rest are
        // qualified with their sub-namespace under Data.LMS.
        services.AddTransient<IBranchRepository, BranchRepository>();
        services.AddTransient<BranchOperationActiveTimeLine.IBranchOperationActiveTimeLineRepository, BranchOperationActiveTimeLine.BranchOperationActiveTimeLineRepository>();
        services.AddTransient<BranchOperationDisable.IBranchOperationDisableRepository, BranchOperationDisable.BranchOperationDisableRepository>();
        services.AddTransient<Category.ICategoryRepository, Category.CategoryRepository>();
        services.AddTransient<Lesson.ILessonRepository, Lesson.LessonRepository>();
        services.AddTransient<LessonType.ILessonTypeRepository, LessonType.LessonTypeRepository>();
        services.AddTransient<PresentedLesson.IPresentedLessonRepository, PresentedLesson.PresentedLessonRepository>();
        services.AddTransient<PresentedLessonActivity.IPresentedLessonActivityRepository, PresentedLessonActivity.PresentedLessonActivityRepository>();
        services.AddTransient<PresentedLessonActivityScore.IPresentedLessonActivityScoreRepository, PresentedLessonActivityScore.PresentedLessonActivityScoreRepository>();
        services.AddTransient<PresentedLessonActivityScoreLog.IPresentedLessonActivityScoreLogRepository, PresentedLessonActivityScoreLog.PresentedLessonActivityScoreLogRepository>();
        services.AddTransient<PresentedLessonCalendar.IPresentedLessonCalendarRepository, PresentedLessonCalendar.PresentedLessonCalendarRepository>();
        services.AddTransient<PresentedLessonCategory.IPresentedLessonCategoryRepository, PresentedLessonCategory.PresentedLessonCategoryRepository>();
        services.AddTransient<PresentedLessonLogo.IPresentedLessonLogoRepository, PresentedLessonLogo.PresentedLessonLogoRepository>();
        // If a later call registers the same interface again, the container resolves that later
        // registration, so the order in which mappers run matters for overrides.
        services.AddTransient<IPresentedLessonScoreRepository, PresentedLessonScoreRepository>();
        services.AddTransient<PresentedLessonTag.IPresentedLessonTagRepository, PresentedLessonTag.PresentedLessonTagRepository>();
        services.AddTransient<Tag.ITagRepository, TagRepository>();
        services.AddTransient<TakeCourse.ITakeCourseRepository, TakeCourse.TakeCourseRepository>();
        services.AddTransient<Term.ITermRepository, TermRepository>();
        services.AddTransient<UserTakeCourse.IUserTakeCourseRepository, UserTakeCourseRepository>();
        services.AddTransient<TakeCoursePrerequisite.ITakeCoursePrerequisiteRepository, TakeCoursePrerequisiteRepository>();
        services.AddTransient<PresentedLessonPoint.IPresentedLessonPointRepository, PresentedLessonPoint.PresentedLessonPointRepository>();
        services.AddTransient<PresentedLessonProgress.IPresentedLessonProgressRepository, PresentedLessonProgress.PresentedLessonProgressRepository>();

        // Returning the collection lets startup code chain this call with the other repository
        // mappers.
        return services;
    }
}
