namespace Caldabex.LMS.Framework.KendoUI.Grid.Implementation.Filtering.Parsing
{
    /// <summary>
    /// Represents an <see cref="FilterNode"/> composite.
    /// </summary>
    public interface IFilterNode
    {
        /// <summary>
        /// Visitor double dispatch: each node calls the matching visitor method.
        /// </summary>
        void Accept(IFilterNodeVisitor visitor);
    }
}
