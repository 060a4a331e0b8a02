/*
 * Registers the seven Skyroom repository interfaces with their implementations in the dependency
 * injection container, and returns the same collection so calls can be chained.
 */
using Data.Skyroom.DepartmentSkyroom;
using Data.Skyroom.SectionDetailSkyroomActivityStatus;
using Data.Skyroom.SectionDetailSkyroomPoint;
using Data.Skyroom.SectionDetailSkyroomScore;
using Data.Skyroom.SectionDetailSkyroomSession;
using Data.Skyroom.Skyroom;
using Data.Skyroom.SkyroomParticipant;
using Microsoft.Extensions.DependencyInjection;

namespace Data.Skyroom
{
    public static class SkyroomRepositoryMapper
    {
        /// <summary>
        /// Each registration is transient, so every resolution creates a new repository. Calling
        /// this twice adds duplicate registrations, and a single-service resolve then returns the
        /// last one.
        /// </summary>
        public static IServiceCollection AddSkyroomRepositoryMapper(this IServiceCollection services)
        {
            services.AddTransient<IDepartmentSkyroomRepository, DepartmentSkyroomRepository>();
            services.AddTransient<ISectionDetailSkyroomActivityStatusRepository, SectionDetailSkyroomActivityStatusRepository>();
            services.AddTransient<ISectionDetailSkyroomPointRepository, SectionDetailSkyroomPointRepository>();
            services.AddTransient<ISectionDetailSkyroomScoreRepository, SectionDetailSkyroomScoreRepository>();
            services.AddTransient<ISectionDetailSkyroomSessionRepository, SectionDetailSkyroomSessionRepository>();
            services.AddTransient<ISkyroomRepository, SkyroomRepository>();
            services.AddTransient<ISkyroomParticipantRepository, SkyroomParticipantRepository>();
            return services;
        }
    }
}
