namespace Caldabex.LMS.Framework.KendoUI.Grid.UI
{

    ///<summary>
    /// The available built-in sort modes for the grid.
    ///</summary>
    public enum GridSortMode
    {
        /// <summary>
        /// The values are explicit, so reordering the members does not change them.
        /// </summary>
        SingleColumn = 0,
        MultipleColumn = 1
    }
}
