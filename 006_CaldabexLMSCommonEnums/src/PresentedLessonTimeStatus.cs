/*
 * Binary literals here give the plain values 1, 2 and 3.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum PresentedLessonTimeStatus
    {
        LessonActive = 0b001,
        LessonExpire =  0b010,
        LessonNotStarted= 0b011
    }
}
