using Microsoft.Extensions.DependencyInjection;
using Service.Membership.Role;

namespace Service.Membership;

public static class MembershipServiceMapper
{
    public static IServiceCollection AddMembershipServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IRoleService, RoleService>();
        return services;
    }
}
