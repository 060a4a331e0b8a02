/*
 * Registers the three session restriction repositories, for agent, IP and time rules, with
 * transient lifetime; returning the collection lets startup code chain further registrations.
 */
using Data.Security.SessionAgentRestriction;
using Data.Security.SessionIpRestriction;
using Data.Security.SessionTimeRestriction;
using Microsoft.Extensions.DependencyInjection;

namespace Data.Security;

public static class SecurityRepositoryMapper
{
    public static IServiceCollection AddSecurityRepositoryMapper(this IServiceCollection services)
    {
        services.AddTransient<ISessionAgentRestrictionRepository, SessionAgentRestrictionRepository>();
        services.AddTransient<ISessionIpRestrictionRepository, SessionIpRestrictionRepository>();
        services.AddTransient<ISessionTimeRestrictionRepository, SessionTimeRestrictionRepository>();
        return services;
    }
}
