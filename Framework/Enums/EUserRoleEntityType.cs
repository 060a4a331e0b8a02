// Database number: PresentedLesson 2.
namespace Framework.Enums;

/// <summary>
/// What a user role is held on (Membership.UserRole.EntityType).
/// </summary>
public enum EUserRoleEntityType
{
    PresentedLesson = 2,
}
