using System.Web;
using System.Web.Routing;
using Autofac;

namespace Caldabex.Distributed.Cdn
{
    /// <summary>
    /// Application start: the routes of RouteConfig and the Autofac container of BasicModule.
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        public static IContainer Container { get; private set; }

        protected void Application_Start()
        {
            RouteConfig.RegisterRoutes(RouteTable.Routes);
            var builder = new ContainerBuilder();
            builder.RegisterModule<BasicModule>();
            Container = builder.Build();
        }
    }
}
