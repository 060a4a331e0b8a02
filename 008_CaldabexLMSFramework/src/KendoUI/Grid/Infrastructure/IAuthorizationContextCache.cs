/*
 * Contract returning an MVC AuthorizationContext for a named controller action under the given
 * request and route values.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    public interface IAuthorizationContextCache
    {
        AuthorizationContext GetAuthorizationContext(RequestContext requestContext, string controllerName, string actionName, RouteValueDictionary routeValues);
    }
}
