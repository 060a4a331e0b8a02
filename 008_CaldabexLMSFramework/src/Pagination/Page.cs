using System.Collections.Generic;

namespace Caldabex.LMS.Framework.Pagination
{
    /// <summary>
    /// One page as made by PaginateService; CurrentPage is 1-based.
    /// </summary>
    public class Page<T>
    {
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public int RecordCount { get; set; }
        public int PageCount { get; set; }
        public List<T> Results { get; set; }
    }
}
