using System.Linq.Expressions;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    /// <summary>
    /// Implementations build a predicate over an entity expression for use inside LINQ expression
    /// trees.
    /// </summary>
    public interface IFilterDescriptor
    {
        /// <summary>
        /// Creates a filter expression based on the descriptor.
        /// </summary>
        /// <param name="instance">The expression that represents the instance of the entity.</param>
        /// <returns>A binary expression that represents the current descriptor.</returns>
        Expression CreateFilterExpression(Expression instance);   
    }
}
