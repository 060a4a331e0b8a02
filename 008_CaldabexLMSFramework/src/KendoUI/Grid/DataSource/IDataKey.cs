namespace Caldabex.LMS.Framework.KendoUI.Grid.DataSource
{
    /// <summary>
    /// Key of a grid row. GetValue reads it from a row instance, and RouteKey is optional.
    /// </summary>
    public interface IDataKey
    {
        /// <summary>
        /// The name of the key
        /// </summary>
        string Name { get; }
        /// <summary>
        /// The route parameter name if any
        /// </summary>
        string RouteKey { get; set; }
        /// <summary>
        /// Gets the value of the key
        /// </summary>
        /// <param name="dataItem">The instance which owns the key</param>
        /// <returns>The value of the data key</returns>
        object GetValue(object dataItem);
    }
}
