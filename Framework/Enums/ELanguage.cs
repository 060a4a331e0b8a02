// Database number: Farsi 1, as 006 Language.Persian.
namespace Framework.Enums;

/// <summary>
/// Language of a request; the number is kept in the Language cookie.
/// </summary>
public enum ELanguage
{
    Farsi = 1,
}
