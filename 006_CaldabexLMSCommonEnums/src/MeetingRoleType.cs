/*
 * Same names as CitraRoleType, but numbered 1 to 5; only Presenter (2) and Remove (5) share
 * values.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum MeetingRoleType : short
    {
        Participant = 1,
        Presenter = 2,
        Host = 3,
        Denied = 4,
        Remove = 5,
    }
}
