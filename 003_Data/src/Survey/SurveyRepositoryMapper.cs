/*
 * Registers the nine survey repository interfaces with their implementations as transient
 * services, and returns the collection so calls can be chained.
 */
using Data.Survey.MatrixSurveyChoice;
using Data.Survey.Survey;
using Data.Survey.SurveyActivityStatus;
using Data.Survey.SurveyAnswer;
using Data.Survey.SurveyComment;
using Data.Survey.SurveyPoint;
using Data.Survey.SurveyQuestion;
using Data.Survey.SurveyScore;
using Data.Survey.SurveyScoreLog;
using Microsoft.Extensions.DependencyInjection;

namespace Data.Survey
{
    public static class SurveyRepositoryMapper
    {
        /// <summary>
        /// The transient lifetime gives each consumer its own repository instance. Order matters
        /// only if an interface is registered twice, in which case a single resolve returns the
        /// last registration.
        /// </summary>
        public static IServiceCollection AddSurveyRepositoryMapper(this IServiceCollection services)
        {
            services.AddTransient<IMatrixSurveyChoiceRepository, MatrixSurveyChoiceRepository>();
            services.AddTransient<ISurveyRepository, SurveyRepository>();
            services.AddTransient<ISurveyActivityStatusRepository, SurveyActivityStatusRepository>();
            services.AddTransient<ISurveyAnswerRepository, SurveyAnswerRepository>();
            services.AddTransient<ISurveyPointRepository, SurveyPointRepository>();
            services.AddTransient<ISurveyQuestionRepository, SurveyQuestionRepository>();
            services.AddTransient<ISurveyScoreRepository, SurveyScoreRepository>();
            services.AddTransient<ISurveyScoreLogRepository, SurveyScoreLogRepository>();
            services.AddTransient<ISurveyCommentRepository, SurveyCommentRepository>();
            return services;
        }
    }
}
