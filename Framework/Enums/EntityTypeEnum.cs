// Database number: TakeCourse 2, the same column value the other repositories use for a lesson enrolment.
namespace Framework.Enums;

/// <summary>
/// Entity type of an enrolment role (Membership.UserRole.EntityType).
/// </summary>
public enum EntityTypeEnum
{
    TakeCourse = 2,
}
