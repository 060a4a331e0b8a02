namespace Framework.Enums;

/// <summary>
/// How an exam is shown. Only the type is used; its values come from the database.
/// </summary>
public enum EExamDisplayType
{
}
