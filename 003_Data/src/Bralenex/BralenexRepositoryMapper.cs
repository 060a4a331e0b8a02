/*
 * Registers each Bralenex store with the dependency container as a transient mapping from its
 * interface to its concrete class, so each resolution yields a fresh instance. The extension
 * returns the same collection it received, so a startup routine can chain it with other
 * registration calls.
 */
using System.Data.SqlClient;
using Dapper;
using Microsoft.Extensions.DependencyInjection;
using Data.Bralenex.SectionDetailBralenexSession;
using Data.Bralenex.SectionDetailBralenexScore;
using Data.Bralenex.SectionDetailBralenexActivityStatus;
using Data.Bralenex.DepartmentBralenex;
using Data.Bralenex.Bralenex;
using Data.Bralenex.BralenexParticipant;
using Data.Bralenex.BralenexCompletionCondition;

namespace Data.Bralenex
{
    /// <summary>
    /// Registers the Bralenex stores with the dependency container.
    /// </summary>
    public static class BralenexRepositoryMapper
    {
        /// <summary>
        /// Adds seven registrations. Their order does not matter because each maps a distinct
        /// interface, and calling the method twice adds the same mappings again.
        /// </summary>
        public static IServiceCollection AddBralenexRepositoryMapper(this IServiceCollection services)
        {
            services.AddTransient<IDepartmentBralenexRepository, DepartmentBralenexRepository>();
            services.AddTransient<ISectionDetailBralenexActivityStatusRepository, SectionDetailBralenexActivityStatusRepository>();
            services.AddTransient<ISectionDetailBralenexScoreRepository, SectionDetailBralenexScoreRepository>();
            services.AddTransient<ISectionDetailBralenexSessionRepository, SectionDetailBralenexSessionRepository>();
            services.AddTransient<IBralenexRepository, BralenexRepository>();
            services.AddTransient<IBralenexParticipantRepository, BralenexParticipantRepository>();
            services.AddTransient<IBralenexCompletionConditionRepository, BralenexCompletionConditionRepository>();
            return services;
        }
    }
}
