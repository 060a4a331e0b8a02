// Database numbers: TakeCourse 113, as 006 Source; External 117 (006 Source ends at ByApi 116).
namespace Framework.Enums;

/// <summary>
/// How a user record (or a user's role) was created.
/// </summary>
public enum ESource
{
    TakeCourse = 113,
    External = 117,
}
