namespace Caldabex.LMS.Framework.KendoUI.Grid.Implementation.Filtering.Parsing
{
    /// <summary>
    /// Represents a value node.
    /// </summary>
    public interface IValueNode
    {
        /// <summary>
        /// The node value.
        /// </summary>
        object Value { get; }
    }
}
