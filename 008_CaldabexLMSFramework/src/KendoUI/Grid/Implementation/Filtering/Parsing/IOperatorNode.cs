using Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Implementation.Filtering.Parsing
{
    /// <summary>
    /// Represents a node with operator.
    /// </summary>
    public interface IOperatorNode
    {
        /// <summary>
        /// Gets the filter operator.
        /// </summary>
        FilterOperator FilterOperator { get; }
    }
}
