/*
 * Registers the exam data layer's repositories with the dependency injection container, so
 * services receive them through their interfaces. Each of the 29 interfaces is bound to one
 * concrete repository, and every binding uses the transient lifetime. The single extension method
 * must run on the service collection before the provider is built, because registrations only take
 * effect when the container is created. If another registration for the same interface is added
 * after this one, resolving a single instance picks the later one.
 */
using Data.Exam.AutoExam;
using Data.Exam.AutoExamInfo;
using Data.Exam.DescriptiveQuestion;
using Data.Exam.DescriptiveQuestionAnswer;
using Data.Exam.DifficultyDegree;
using Data.Exam.Exam;
using Data.Exam.ExamActivityStatus;
using Data.Exam.ExamCompletionCondition;
using Data.Exam.ExamParticipantStatus;
using Data.Exam.ExamParticipantTime;
using Data.Exam.ExamPoint;
using Data.Exam.ExamQuestion;
using Data.Exam.ExamResetLog;
using Data.Exam.ExamScore;
using Data.Exam.ExamScoreLog;
using Data.Exam.MultipleChoice;
using Data.Exam.MultipleChoiceAnswer;
using Data.Exam.OrderedChoice;
using Data.Exam.Question;
using Data.Exam.QuestionStructure;
using Data.Exam.RelatedChoice;
using Data.Exam.SingleChoice;
using Data.Exam.SingleChoiceAnswer;
using Data.Exam.UserAutoExamDescriptiveQuestionAnswer;
using Data.Exam.UserAutoExamMultipleChoiceAnswer;
using Data.Exam.UserAutoExamQuestion;
using Data.Exam.UserAutoExamSingleChoiceAnswer;
using Data.Exam.ExamObjection;
using Data.Exam.ExamObjectionFeedBack;
using Microsoft.Extensions.DependencyInjection;

namespace Data.Exam;

public static class ExamRepositoryMapper
{
    /// <summary>
    /// Written as an extension on IServiceCollection so that startup code can chain it. Calling it
    /// twice adds each binding twice: resolving one instance still yields one repository, but
    /// resolving an IEnumerable of an interface yields two.
    /// </summary>
    public static IServiceCollection AddExamRepositoryMapper(this IServiceCollection services)
    {
        // With the transient lifetime, every resolution gets its own repository object, so
        // consumers share no instance state. The repositories shown here open a connection per
        // query inside a using block rather than keeping one open.
        services.AddTransient<IAutoExamRepository, AutoExamRepository>();
        services.AddTransient<IAutoExamInfoRepository, AutoExamInfoRepository>();
        services.AddTransient<IDescriptiveQuestionRepository, DescriptiveQuestionRepository>();
        services.AddTransient<IDescriptiveQuestionAnswerRepository, DescriptiveQuestionAnswerRepository>();
        services.AddTransient<IDifficultyDegreeRepository, DifficultyDegreeRepository>();
        services.AddTransient<IExamRepository, ExamRepository>();
        services.AddTransient<IExamActivityStatusRepository, ExamActivityStatusRepository>();
        services.AddTransient<IExamCompletionConditionRepository, ExamCompletionConditionRepository>();
        services.AddTransient<IExamParticipantStatusRepository, ExamParticipantStatusRepository>();
        services.AddTransient<IExamParticipantTimeRepository, ExamParticipantTimeRepository>();
        services.AddTransient<IExamPointRepository, ExamPointRepository>();
        services.AddTransient<IExamQuestionRepository, ExamQuestionRepository>();
        services.AddTransient<IExamResetLogRepository, ExamResetLogRepository>();
        services.AddTransient<IExamScoreRepository, ExamScoreRepository>();
        services.AddTransient<IExamScoreLogRepository, ExamScoreLogRepository>();
        services.AddTransient<IMultipleChoiceRepository, MultipleChoiceRepository>();
        services.AddTransient<IMultipleChoiceAnswerRepository, MultipleChoiceAnswerRepository>();
        services.AddTransient<IOrderedChoiceRepository, OrderedChoiceRepository>();
        services.AddTransient<IQuestionRepository, QuestionRepository>();
        services.AddTransient<IQuestionStructureRepository, QuestionStructureRepository>();
        services.AddTransient<IRelatedChoiceRepository, RelatedChoiceRepository>();
        services.AddTransient<ISingleChoiceRepository, SingleChoiceRepository>();
        services.AddTransient<ISingleChoiceAnswerRepository, SingleChoiceAnswerRepository>();
        services.AddTransient<IUserAutoExamDescriptiveQuestionAnswerRepository, UserAutoExamDescriptiveQuestionAnswerRepository>();
        services.AddTransient<IUserAutoExamMultipleChoiceAnswerRepository, UserAutoExamMultipleChoiceAnswerRepository>();
        services.AddTransient<IUserAutoExamQuestionRepository, UserAutoExamQuestionRepository>();
        services.AddTransient<IUserAutoExamSingleChoiceAnswerRepository, UserAutoExamSingleChoiceAnswerRepository>();
        services.AddTransient<IExamObjectionRepository, ExamObjectionRepository>();
        services.AddTransient<IExamObjectionFeedBackRepository, ExamObjectionFeedBackRepository>();
        // Returning the same collection lets further registrations be chained after this call.
        return services;
    }
}
