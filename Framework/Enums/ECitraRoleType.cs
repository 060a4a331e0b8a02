// Number sent to Citra: User 0, as 006 CitraRoleType.Participant.
namespace Framework.Enums;

/// <summary>
/// Role of a user in a Citra room.
/// </summary>
public enum ECitraRoleType
{
    User = 0,
}
