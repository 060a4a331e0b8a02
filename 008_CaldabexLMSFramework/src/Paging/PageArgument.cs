/*
 * Paging totals extended with a title and a page index.
 */
namespace Caldabex.LMS.Framework.Paging
{
    public class PageArgument : PageParameter
    {
        public string Title { get; set; }
        public int PageIndex { get; set; }
    }
}
