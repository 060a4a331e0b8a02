/*
 * Contract checking whether the requesting user may access the given URL.
 */
using System.Web.Routing;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    public interface IUrlAuthorization
    {
        bool IsAccessibleToUser(RequestContext requestContext, string url);
    }
}
