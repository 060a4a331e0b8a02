/*
 * Contract returning RouteData for a URL, looked up under the given key.
 */
using System.Web.Routing;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    public interface IRouteDataCache
    {
        RouteData GetRouteData(string key, string url);
    }
}
