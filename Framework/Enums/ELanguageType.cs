// Database numbers: Fa 1, En 2, as 006 Language.
namespace Framework.Enums;

/// <summary>
/// Language id of a script request.
/// </summary>
public enum ELanguageType
{
    Fa = 1,
    En = 2,
}
