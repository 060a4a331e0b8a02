namespace Framework.Enums;

/// <summary>
/// Where an attachment goes. Only the type is used; its values come from the database.
/// </summary>
public enum EnumDestinationAttachment
{
}
