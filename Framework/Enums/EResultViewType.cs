namespace Framework.Enums;

/// <summary>
/// When a result is shown. Only the type is used; its values come from the database.
/// </summary>
public enum EResultViewType
{
}
