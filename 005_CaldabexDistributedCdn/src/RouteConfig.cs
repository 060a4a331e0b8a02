/*
 * Registers the three file-serving routes ahead of the general {controller}/{action}/{id} route.
 * Routes are tried in the order they are registered, and the first matching pattern wins.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace Caldabex.Distributed.Cdn
{
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            // An empty pattern matches only the site root, so MVC leaves the root request
            // unrouted.
            routes.IgnoreRoute("");
            // The {*...} catch-all takes the rest of the URL, slashes included:
            // File/Browse/abc/def binds encryptedDate to "abc/def".
            routes.MapRoute(
                name: "FileBrowse",
                url: "File/Browse/{*encryptedDate}",
                defaults: new { controller = "File", action = "Browse", key = "" },
                namespaces: new string[] { "Caldabex.Distributed.Cdn.Controllers" }
            );
            routes.MapRoute(
                name: "UnprotectedFileBrowse",
                url: "File/UnProtectedBrowse/{*url}",
                defaults: new { controller = "File", action = "UnProtectedBrowse", key = "" },
                namespaces: new string[] { "Caldabex.Distributed.Cdn.Controllers" }
            );
            routes.MapRoute(
                name: "UnProtectedScormBrowse",
                url: "File/UnProtectedScormBrowse/{*url}",
                defaults: new { controller = "File", action = "UnProtectedScormBrowse", key = "" },
                namespaces: new string[] { "Caldabex.Distributed.Cdn.Controllers" }
            );

            routes.MapRoute(
                name: "CDN_Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Home", action = "Index", id = UrlParameter.Optional },
                namespaces: new string[] { "Caldabex.Distributed.Cdn.Controllers" }
            );
        }
    }
}
