// Database number: PresentedLesson 2.
namespace Framework.Enums.Membership;

/// <summary>
/// What a user role is held on (Membership.UserRole.EntityType).
/// </summary>
public enum ERoleEntityType
{
    PresentedLesson = 2,
}
