/*
 * Contract that adds routes to a RouteCollection and exposes an integer Priority.
 */
using System.Web.Routing;

namespace Caldabex.LMS.Framework.Routing
{
    public interface IRouteRegistery
    {
        void Register(RouteCollection routes);
        int Priority { get; }
    }
}
