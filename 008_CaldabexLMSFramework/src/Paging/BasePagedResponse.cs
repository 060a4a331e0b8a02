using System.Collections.Generic;
using System.Linq;

namespace Caldabex.LMS.Framework.Paging
{
    /// <summary>
    /// One page of a query; pageIndex is 0-based. Rows are taken in the order the source gives,
    /// so an unordered query pages in the database's order.
    /// </summary>
    public class BasePagedResponse<T> : List<T>
    {
        public BasePagedResponse(IQueryable<T> source, int pageIndex, int pageSize)
        {
            PageIndex = pageIndex;
            PageSize = pageSize;
            TotalCount = source.Count();
            AddRange(source.AsEnumerable().Skip(pageIndex * pageSize).Take(pageSize));
        }

        public int PageIndex { get; }
        public int PageSize { get; }
        public int TotalCount { get; }
    }
}
