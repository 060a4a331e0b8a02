/*
 * Contract for looking up controller action methods by reflection, for one action or for a whole
 * controller.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Web.Routing;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    public interface IActionMethodCache
    {
        /// <summary>
        /// Returns a list because several methods, such as overloads, can share one action name.
        /// </summary>
        IList<MethodInfo> GetActionMethods(RequestContext requestContext, string controllerName, string actionName);

        IDictionary<string, IList<MethodInfo>> GetAllActionMethods(RequestContext requestContext, string controllerName);

        /// <summary>
        /// Overload that takes the controller type directly, with no request context.
        /// </summary>
        IDictionary<string, IList<MethodInfo>> GetAllActionMethods(System.Type controllerType);  
    }
}
