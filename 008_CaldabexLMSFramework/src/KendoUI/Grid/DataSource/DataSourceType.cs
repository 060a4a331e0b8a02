/*
 * Kinds of grid data source; members take default values 0 to 4 in order.
 */
namespace Caldabex.LMS.Framework.KendoUI.Grid.DataSource
{
    public enum DataSourceType
    {
        Ajax,
        Server,
        GeoJson,
        WebApi,
        Custom
    }
}
