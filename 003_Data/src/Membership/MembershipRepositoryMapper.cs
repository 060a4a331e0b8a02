/*
 * An extension method adds each membership repository interface to a service collection with its
 * implementation, all as transient, so every resolution builds a new repository instance. Call it
 * on the IServiceCollection before the provider is built. It returns that same collection so
 * further registrations can be chained onto it.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Data.Membership;

/// <summary>
/// Registers the membership repositories with the service container.
/// </summary>
public static class MembershipRepositoryMapper
{
    /// <summary>
    /// Calling this twice adds a second descriptor for every interface; a single resolution then
    /// takes the last one registered, while an IEnumerable request receives both.
    /// </summary>
    public static IServiceCollection AddMembershipRepositoryMapper(this IServiceCollection services)
    {
        // With a transient lifetime, a repository injected into a scoped or singleton service
        // lives as long as that service does.
        services.AddTransient<AddAndDelete.IAddAndDeleteRepository, AddAndDelete.AddAndDeleteRepository>();
        services.AddTransient<ExcelUser.IExcelUserRepository, ExcelUser.ExcelUserRepository>();
        services.AddTransient<ExcelUserLesson.IExcelUserLessonRepository, ExcelUserLesson.ExcelUserLessonRepository>();
        services.AddTransient<FailedLoginAttempt.IFailedLoginAttemptRepository, FailedLoginAttempt.FailedLoginAttemptRepository>();
        services.AddTransient<OnlineUsersHistory.IOnlineUsersHistoryRepository, OnlineUsersHistory.OnlineUsersHistoryRepository>();
        services.AddTransient<Operation.IOperationRepository, Operation.OperationRepository>();
        services.AddTransient<OtpCodeLog.IOtpCodeLogRepository, OtpCodeLog.OtpCodeLogRepository>();
        services.AddTransient<PersonFailedLogin.IPersonFailedLoginRepository, PersonFailedLogin.PersonFailedLoginRepository>();
        services.AddTransient<ProfileKey.IProfileKeyRepository, ProfileKey.ProfileKeyRepository>();
        services.AddTransient<Role.IRoleRepository, Role.RoleRepository>();
        services.AddTransient<RoleOperation.IRoleOperationRepository, RoleOperation.RoleOperationRepository>();
        services.AddTransient<RoleOperationTemplate.IRoleOperationTemplateRepository, RoleOperationTemplate.RoleOperationTemplateRepository>();
        // UserRepository.AddUserAndUserBranch constructs its UserBranchRepository directly with
        // new, so the UserBranch registration on the next line does not reach that path.
        services.AddTransient<User.IUserRepository, User.UserRepository>();
        services.AddTransient<UserBranch.IUserBranchRepository, UserBranch.UserBranchRepository>();
        services.AddTransient<UserConfirmation.IUserConfirmationRepository, UserConfirmation.UserConfirmationRepository>();
        services.AddTransient<UserDetail.IUserDetailRepository, UserDetail.UserDetailRepository>();
        services.AddTransient<UserGroup.IUserGroupRepository, UserGroup.UserGroupRepository>();
        services.AddTransient<UserGroupMember.IUserGroupMemberRepository, UserGroupMember.UserGroupMemberRepository>();
        services.AddTransient<UserInformation.IUserInformationRepository, UserInformation.UserInformationRepository>();
        services.AddTransient<UserProfile.IUserProfileRepository, UserProfile.UserProfileRepository>();
        services.AddTransient<UserRole.IUserRoleRepository, UserRole.UserRoleRepository>();
        services.AddTransient<UserStatus.IUserStatusRepository, UserStatus.UserStatusRepository>();
        services.AddTransient<UserStatusType.IUserStatusTypeRepository, UserStatusType.UserStatusTypeRepository>();
        return services;
    }
}
