// Number sent to Skyroom: Visitor 1, as 006 SkyroomRoleType.Participant.
namespace Framework.Enums;

/// <summary>
/// Role of a user in a Skyroom room.
/// </summary>
public enum ESkyroomRoleType
{
    Visitor = 1,
}
