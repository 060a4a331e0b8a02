/*
 * Registers one conventional MVC route, controller/action/id, that defaults to Home and Index. The
 * route only matches controllers in the caller's namespace followed by ".Controllers".
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace Caldabex.LMS.Framework.Routing
{
    public class DefaultRoutes
    {
        public void Register(RouteCollection routes, string routeNamespace)
        {
            routes.MapRoute("DefaultRoute", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional }, new[] { routeNamespace + ".Controllers" });

        }

        public int Priority { get { return 4; } }
    }
}
