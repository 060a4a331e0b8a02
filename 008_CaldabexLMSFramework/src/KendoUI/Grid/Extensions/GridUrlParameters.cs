/*
 * Names the request values a grid sends: one per descriptor kind, plus page and page size.
 * HasValue, a string extension, is false for null or empty text.
 */
namespace Caldabex.LMS.Framework.KendoUI.Grid.Extensions
{
    /// <summary>
    /// Names of the request values a grid sends.
    /// </summary>
    public static class GridUrlParameters
    {
        public const string Sort = "sort";
        public const string Page = "page";
        public const string PageSize = "pageSize";
        public const string Filter = "filter";
        public const string Group = "group";
        public const string Aggregates = "aggregate";

        public static bool HasValue(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }
    }
}
