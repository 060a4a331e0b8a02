namespace Framework.Enums;

/// <summary>
/// Kind of a message. Only the type is used; its values come from the database.
/// </summary>
public enum EMessageType
{
}
