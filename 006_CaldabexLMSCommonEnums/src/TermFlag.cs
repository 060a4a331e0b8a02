using System;

namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// ترم تحصیلی وضعیت
    /// </summary>
    [Flags]
    public enum TermFlag : long
    {
        /// <summary>
        /// Zero with the Flags attribute means no flag is set; HasFlag(None) is true for every
        /// value.
        /// </summary>
        None = 0b00000000_00000000_00000000_00000000_0000,

        /// <summary>
        /// مربوط به سال تحصیلی جهانی یا فراموسسات
        /// </summary>
        IsGlobal = 0b00000000_00000000_00000000_00000000_0001     // 1 
    }
}
