/*
 * Contract listing the AuthorizeAttribute instances that apply to a named controller action, given
 * the request and route values.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.Routing;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    public interface IAuthorizeAttributeCache
    {
        IEnumerable<AuthorizeAttribute> GetAuthorizeAttributes(RequestContext requestContext, string controllerName, string actionName, RouteValueDictionary routeValues);
    }
}
