using System;

namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// Each member is a single distinct bit, so a combined value like Video | Exam is 1 + 8 = 9. No
    /// member is zero, so a value of 0 matches none.
    /// </summary>
    [Flags]
    public enum SectionDetailType
    {
        /// <summary>
        /// انواع ویدیویی
        /// (آپارات - عادی)
        /// </summary>
        Video =                     0b_0000_0000_0000_0001,  // 1

        /// <summary>
        /// آماده
        /// فایل متمرکز
        /// </summary>
        Content =                   0b_0000_0000_0000_0010,  // 2

        /// <summary>
        /// Bit 4; new members must take an unused power of two.
        /// </summary>
        Scorm =                     0b_0000_0000_0000_0100,  // 4

        Exam =                      0b_0000_0000_0000_1000,  // 8

        Topic =                     0b_0000_0000_0001_0000,  // 16

        /// <summary>
        /// زمان‌بندی آنلاین
        /// </summary>
        VirtualClass =              0b_0000_0000_0010_0000,  // 32

        Practice =                  0b_0000_0000_0100_0000,  // 64

        Survey =                    0b_0000_0000_1000_0000,  // 128

        /// <summary>
        /// NoThing is a bit of its own (256), not zero, so it can be combined with other flags and
        /// HasFlag(NoThing) is not true for an empty value.
        /// </summary>
        NoThing =                   0b_0000_0001_0000_0000,  // 256

        /// <summary>
        /// بارگذاری از طریق کد اسکایروم
        /// بدون نظارت پویا
        /// </summary>
        Skyroom =                   0b_0000_0010_0000_0000,  // 512

        /// <summary>
        /// فرمت H5P
        /// </summary>
        H5P =                       0b_0000_0100_0000_0000,  // 1024

        /// <summary>
        /// پروژه
        /// </summary>
        Project =                   0b_0000_1000_0000_0000,      // 2048

        /// <summary>
        /// تعامل با سیترا
        /// </summary>
        Citra =                     0b_0001_0000_0000_0000       // 4096
    }
}
