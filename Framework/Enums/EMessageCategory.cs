// Numbers as 006 MessageCategory.
namespace Framework.Enums;

/// <summary>
/// Category of a message: the box it is listed in.
/// </summary>
public enum EMessageCategory
{
    Sent = 1,
    Received = 2,
    Archived = 3,
}
