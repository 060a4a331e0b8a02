/*
 * Byte-backed post verification states 1, 2 and 4; 3 matches no member.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum ForumPostActivityStatus : byte
    {
        Verified = 1,
        Denied = 2,
        None = 4,
    }
}
