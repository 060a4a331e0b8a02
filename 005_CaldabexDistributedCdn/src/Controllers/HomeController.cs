/*
 * Renders the Home and AccessDenied views; failed Browse requests are redirected to AccessDenied.
 */
using System.Web.Mvc;

namespace Caldabex.Distributed.Cdn.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Home()
        {
            return View();
        }

        public ActionResult AccessDenied()
        {
            return View();
        }
    }
}
