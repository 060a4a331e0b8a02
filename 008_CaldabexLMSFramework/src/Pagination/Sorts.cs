using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Caldabex.LMS.Framework.Pagination
{
    /// <summary>
    /// Sort keys in the order added, like Filters: Add(condition, x =&gt; x.Name) keeps the key
    /// only when condition is true. The first active key orders, the later ones break ties.
    /// </summary>
    public class Sorts<T>
    {
        private readonly List<Tuple<bool, LambdaExpression, bool>> _sortList = new List<Tuple<bool, LambdaExpression, bool>>();

        public void Add<TKey>(bool condition, Expression<Func<T, TKey>> sort, bool isDescending = false)
        {
            _sortList.Add(Tuple.Create(condition, (LambdaExpression)sort, isDescending));
        }

        public bool IsValid()
        {
            return _sortList.Any(s => s.Item1);
        }

        public static IQueryable<T> ApplySorts(IQueryable<T> query, Sorts<T> sorts)
        {
            var first = true;
            foreach (var sort in sorts._sortList.Where(s => s.Item1))
            {
                var method = (first ? "OrderBy" : "ThenBy") + (sort.Item3 ? "Descending" : "");
                query = query.Provider.CreateQuery<T>(Expression.Call(typeof(Queryable), method,
                    new[] { typeof(T), sort.Item2.ReturnType }, query.Expression, Expression.Quote(sort.Item2)));
                first = false;
            }
            return query;
        }
    }
}
