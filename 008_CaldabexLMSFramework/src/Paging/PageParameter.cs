/*
 * Plain holder of page totals and the current page, with no logic.
 */
namespace Caldabex.LMS.Framework.Paging
{
    public class PageParameter
    {
        public int TotalPages { get; set; }
        public int PageCount { get; set; }
        public int CurrentPage { get; set; }
    }
}
