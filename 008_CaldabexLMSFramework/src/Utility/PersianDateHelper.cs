using System;
using System.Globalization;

namespace Caldabex.LMS.Framework.Utility
{
    public static class PersianDateHelper
    {
        /// <summary>
        /// Formats a date in the Persian (solar hijri) calendar: yyyy, MM and dd in format are the
        /// Persian year, month and day; the time parts are formatted as usual. Null gives "".
        /// </summary>
        public static string ConvertToPersianDate(DateTime? date, string format)
        {
            if (date == null)
                return string.Empty;
            var calendar = new PersianCalendar();
            var value = date.Value;
            format = format.Replace("yyyy", calendar.GetYear(value).ToString("0000"))
                .Replace("MM", calendar.GetMonth(value).ToString("00"))
                .Replace("dd", calendar.GetDayOfMonth(value).ToString("00"));
            return value.ToString(format, CultureInfo.InvariantCulture);
        }
    }
}
