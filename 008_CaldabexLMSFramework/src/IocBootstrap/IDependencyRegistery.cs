/*
 * Adds registrations to an Autofac ContainerBuilder and exposes an integer Order.
 */
using Autofac;

namespace Caldabex.LMS.Framework.IocBootstrap
{
    public interface IDependencyRegistery
    {
        void Register(ContainerBuilder builder);

        int Order { get; }
    }

}
