/*
 * Message folders: sent 1, received 2, archived 3.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum MessageCategory : int
    {
        Sent = 1,
        Received = 2,
        Archived = 3,
    }
}
