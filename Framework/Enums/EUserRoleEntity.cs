// Database numbers: Branch 1, PresentedLesson 2.
namespace Framework.Enums;

/// <summary>
/// What a user role is held on (Membership.UserRole.EntityType).
/// </summary>
public enum EUserRoleEntity
{
    Branch = 1,
    PresentedLesson = 2,
}
