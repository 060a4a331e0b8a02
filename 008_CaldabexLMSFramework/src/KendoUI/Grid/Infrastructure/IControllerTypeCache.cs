/*
 * Contract finding controller types by name; it returns a list because several controllers can
 * share one name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web.Routing;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    public interface IControllerTypeCache
    {
        /// <summary>
        /// Settable function that yields the assemblies to search.
        /// </summary>
        Func<IEnumerable<Assembly>> ReferencedAssemblies
        {
            get;
            set;
        }
        IList<Type> GetControllerTypes(string controllerName);
        IList<Type> GetControllerTypes(RequestContext requestContext, string controllerName);
    }
}
