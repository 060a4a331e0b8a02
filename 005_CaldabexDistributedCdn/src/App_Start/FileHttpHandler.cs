/*
 * An IHttpHandler that stores the routing RequestContext it is constructed with; IsReusable
 * returns false, so ASP.NET does not reuse an instance across requests.
 */
using System.Web;
using System.Web.Routing;

namespace Caldabex.Distributed.Cdn.App_Start
{
    public class FileHttpHandler:IHttpHandler
    {
        public FileHttpHandler(RequestContext requestContext)
        {
            RequestContext = requestContext;
        }

        public RequestContext RequestContext { get; set; }

        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
        }
    }
}
