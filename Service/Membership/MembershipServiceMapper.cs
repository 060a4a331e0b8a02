using Microsoft.Extensions.DependencyInjection;
using Service.Membership.Role;
using Service.Membership.UserRole;

namespace Service.Membership;

public static class MembershipServiceMapper
{
    public static IServiceCollection AddMembershipServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IRoleService, RoleService>();
        services.AddTransient<IUserRoleService, UserRoleService>();
        return services;
    }
}
