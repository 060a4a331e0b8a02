/*
 * Contract returning an MVC ControllerContext for a controller name in an area, per request.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    public interface IControllerContextCache
    {
        ControllerContext GetControllerContext(RequestContext requestContext, string controllerName, string areaName);
    }
}
