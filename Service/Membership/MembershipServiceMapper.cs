/*
 * Registers the four membership services with dependency injection, binding each interface to its
 * implementation.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.Membership.Account;
using Service.Membership.Role;
using Service.Membership.User;
using Service.Membership.UserRole;

namespace Service.Membership;

public static class MembershipServiceMapper
{
    public static IServiceCollection AddMembershipServiceMapper(this IServiceCollection services)
    {
        // Transient means each resolution builds a new instance, so no instance is shared between
        // consumers.
        services.AddTransient<IAccountService, AccountService>();
        services.AddTransient<IRoleService, RoleService>();
        services.AddTransient<IUserRoleService, UserRoleService>();
        services.AddTransient<IUserService, UserService>();
        return services;
    }
}
