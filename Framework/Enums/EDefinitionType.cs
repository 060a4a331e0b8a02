namespace Framework.Enums;

/// <summary>
/// Which settings a setting list holds: the system definitions or a branch's definition table.
/// </summary>
public enum EDefinitionType
{
    System = 0,
    DefinitionTable = 1,
}
