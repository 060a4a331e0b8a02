namespace Framework.Enums;

/// <summary>
/// Result of a score. Only the type is used; its values come from the database.
/// </summary>
public enum EScoreResult
{
}
