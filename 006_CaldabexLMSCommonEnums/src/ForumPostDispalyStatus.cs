/*
 * Same member names and values as ForumPostActivityStatus: 1, 2 and 4.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum ForumPostDispalyStatus : byte
    {
        Verified = 1,
        Denied = 2,
        None = 4,
    }
}
