/*
 * Autofac module that registers RedisCacheManager as ICacheManager, giving one shared instance
 * within each lifetime scope.
 */
using Autofac;
using Caldabex.LMS.Framework.Caching;

namespace Caldabex.Distributed.Cdn
{
    public class BasicModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<RedisCacheManager>()
                .As<ICacheManager>()
                .InstancePerLifetimeScope();
        }
    }
}
