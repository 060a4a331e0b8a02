/*
 * Six room kinds, numbered 1 to 6 in declaration order.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum RoomType
    {
        LES = 1,
        P2P = 2,
        SYS = 3,
        DEP = 4,
        Prac = 5,
        Exam = 6
    }
}
