using System;
using System.Globalization;

namespace Caldabex.LMS.Framework.Utility
{
    public static class DateTimeHelper
    {
        /// <summary>
        /// The Gregorian date and 24-hour time as "yyyy-MM-dd HH:mm:ss", whatever the current
        /// culture's calendar.
        /// </summary>
        public static string ConvertToGregorian2(DateTime date)
        {
            return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
