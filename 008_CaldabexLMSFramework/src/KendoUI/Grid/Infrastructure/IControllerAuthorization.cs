/*
 * Contract deciding whether the current user may reach a controller action, named by route name or
 * by controller and action, optionally with route values.
 */
using System.Web.Routing;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    public interface IControllerAuthorization
    {
        bool IsAccessibleToUser(RequestContext requestContext, string routeName);

        bool IsAccessibleToUser(RequestContext requestContext, string controllerName, string actionName);

        bool IsAccessibleToUser(RequestContext requestContext, string controllerName, string actionName, RouteValueDictionary routeValues);
    }
}
