using Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Implementation.Filtering.Parsing
{
    /// <summary>
    /// Represents a logical node.
    /// </summary>
    public interface ILogicalNode
    {
        /// <summary>
        /// Gets the logical operator.
        /// </summary>
        FilterCompositionLogicalOperator LogicalOperator { get; }
    }
}
