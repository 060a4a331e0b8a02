// Database number: External 117 (006 Source ends at ByApi 116).
namespace Framework.Enums;

/// <summary>
/// How a user record was created.
/// </summary>
public enum ESource
{
    External = 117,
}
