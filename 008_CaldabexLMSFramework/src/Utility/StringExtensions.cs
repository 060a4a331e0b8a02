using System.Globalization;
using System.Text.RegularExpressions;

namespace Caldabex.LMS.Framework.Utility
{
    public static class StringExtensions
    {
        /// <summary>
        /// Splits a Pascal-case name into capitalised words: "createExam" gives "Create Exam".
        /// </summary>
        public static string Titleize(this string value)
        {
            return CultureInfo.InvariantCulture.TextInfo.ToTitleCase(Regex.Replace(value, "(?<=[a-z0-9])([A-Z])", " $1"));
        }
    }
}
