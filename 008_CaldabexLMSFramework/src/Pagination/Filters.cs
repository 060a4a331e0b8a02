/*
 * Collects predicate expressions, each tagged with a condition flag. IsValid and Get only see
 * entries added with a true condition, so callers can add every filter and let the flag switch
 * each one on or off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Caldabex.LMS.Framework.Pagination
{
    public class Filters<T>
    {
        private readonly List<Filter<T>> _filterList;

        public Filters()
        {
            this._filterList = new List<Filter<T>>();
        }

        /// <summary>
        /// The expression is stored even when condition is false. Get simply leaves it out, in the
        /// order of insertion.
        /// </summary>
        public void Add(Boolean condition, Expression<Func<T, Boolean>> expression)
        {
            this._filterList.Add(new Filter<T> { Condition = condition, Expression = expression });
        }

        internal Boolean IsValid()
        {
            return this._filterList.Any(f => f.Condition);
        }

        internal List<Filter<T>> Get()
        {
            return this._filterList.Where(f => f.Condition).ToList();
        }
    }
}
