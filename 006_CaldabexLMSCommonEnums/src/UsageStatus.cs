/*
 * Byte flags 1, 2 and 4 can combine, so LessonUsers | AllUsers gives 6.
 */
using System;

namespace Caldabex.LMS.Common.Enums
{
    [Flags]
    public enum UsageStatus : byte
    {
        Private = 0b00000001,
        LessonUsers = 0b00000010, // 2
        AllUsers = 0b00000100 // 4
       
    }
}
