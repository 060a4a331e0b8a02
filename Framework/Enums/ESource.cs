// Database numbers as 006 Source; External 117 (006 Source ends at ByApi 116).
namespace Framework.Enums;

/// <summary>
/// How a user record (or a user's role) was created.
/// </summary>
public enum ESource
{
    ByAdminCreator = 102,
    ActiveDirectory = 104,
    Veldania = 106,
    Parso = 111,
    MyTehran = 112,
    TakeCourse = 113,
    Donap = 114,
    ByApi = 116,
    External = 117,
}
