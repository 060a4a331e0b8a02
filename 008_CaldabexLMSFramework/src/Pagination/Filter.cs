/*
 * Pairs a predicate expression with a flag that decides whether it applies.
 */
using System;
using System.Linq.Expressions;

namespace Caldabex.LMS.Framework.Pagination
{
    class Filter<T>
    {
        public Boolean Condition { get; set; }
        public Expression<Func<T, Boolean>> Expression { get; set; }
    }
}
