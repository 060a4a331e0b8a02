/*
 * Sunday 0 to Saturday 6, the same numbering as System.DayOfWeek.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum DayOfWeek : int
    {
        Sunday = 0,
        Monday = 1,
        Tuesday = 2,
        Wednesday = 3,
        Thursday = 4,
        Friday = 5,
        Saturday = 6,
    }
}
