/*
 * Builds one Autofac container on the first Resolve call and reuses it afterwards. It creates
 * every concrete IDependencyRegistery class found in the loaded assemblies, sorts them by Order,
 * and lets each register into a shared builder. Lazy runs this at most once, even across threads.
 */
using System;
using System.Linq;
using Autofac;

namespace Caldabex.LMS.Framework.IocBootstrap
{
    /// <summary>
    /// The application's container, built on first use from every IDependencyRegistery class in
    /// the loaded assemblies, in their Order.
    /// </summary>
    public static class DependencyRegistery
    {
        private static readonly Lazy<IContainer> Container = new Lazy<IContainer>(() =>
        {
            var builder = new ContainerBuilder();
            // Dynamic assemblies are skipped. An assembly whose types partly fail to load still
            // contributes the types that did load. Each registry needs a parameterless constructor
            // for Activator.CreateInstance.
            var registeries = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic)
                .SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .Where(t => typeof(IDependencyRegistery).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract)
                .Select(t => (IDependencyRegistery)Activator.CreateInstance(t))
                .OrderBy(r => r.Order);
            foreach (var registery in registeries)
                registery.Register(builder);
            return builder.Build();
        });

        public static T Resolve<T>()
        {
            return Container.Value.Resolve<T>();
        }
    }
}
