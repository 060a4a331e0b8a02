// Database numbers: Farsi 1, English 2, as 006 Language.
namespace Framework.Enums;

/// <summary>
/// Language of a request; the number is kept in the Language cookie.
/// </summary>
public enum ELanguage
{
    Farsi = 1,
    English = 2,
}
