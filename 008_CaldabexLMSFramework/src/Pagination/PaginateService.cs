/*
 * Extension methods that turn an IQueryable into a Page. The query is filtered first, then sorted,
 * then counted and cut to one page.
 */
using System;
using System.Linq;

namespace Caldabex.LMS.Framework.Pagination
{
    public static class PaginateService
    {
        /// <summary>
        /// Two queries run: one to count all records and one to fetch the page. For example,
        /// pageNumber 3 and pageSize 10 give Skip 20 and Take 10, and a RecordCount of 25 gives a
        /// PageCount of Ceiling(2.5), which is 3.
        /// </summary>
        public static Page<T> Paginate<T>(this IQueryable<T> query, int pageNumber, int pageSize)
        {
            var result = new Page<T>
            {
                CurrentPage = pageNumber,
                PageSize = pageSize,
                RecordCount = query.Count(),
                Results = query.Skip((pageNumber - 1) * pageSize).Take(pageSize).ToList()
            };

            result.PageCount = (int)Math.Ceiling(result.RecordCount / (double)pageSize);

            return result;
        }

        public static Page<T> Paginate<T>(this IQueryable<T> query, int pageNumber, int pageSize, Sorts<T> sorts)
        {
            var result = query.ApplySort(sorts).Paginate(pageNumber, pageSize);

            return result;
        }

        public static Page<T> Paginate<T>(this IQueryable<T> query, int pageNumber, int pageSize, Sorts<T> sorts,
            Filters<T> filters)
        {
            // Filtering comes before sorting, so both the count and the page reflect the filtered
            // set.
            var result = query.ApplyFilter(filters).Paginate(pageNumber, pageSize, sorts);

            return result;
        }

        private static IQueryable<T> ApplyFilter<T>(this IQueryable<T> query, Filters<T> filters)
        {
            if (filters.IsValid())
            {
                // Aggregate chains one Where per active filter, so the filters combine as a
                // logical AND.
                query = filters.Get().Aggregate(query, (current, filter) => current.Where(filter.Expression));
            }

            return query;
        }

        private static IQueryable<T> ApplySort<T>(this IQueryable<T> query, Sorts<T> sorts)
        {
            // When the sorts are not valid, the query keeps whatever order it already has.
            if (!sorts.IsValid())
            {
                return query;
            }

            return Sorts<T>.ApplySorts(query, sorts);
        }
    }
}
