/*
 * Minimal container contract: factories are registered per service type, taking zero to four
 * arguments or the container itself, and Resolve returns a TService.
 */
using System;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    public interface IDependencyInjectionContainer
    {
        void Register<TService, TArg>(Func<TArg, TService> factory);
        void Register<TService, TArg1, TArg2, TArg3, TArg4>(Func<TArg1, TArg2, TArg3, TArg4, TService> factory);
        void Register<TService, TArg1, TArg2, TArg3>(Func<TArg1, TArg2, TArg3, TService> factory);
        void Register<TService, TArg1, TArg2>(Func<TArg1, TArg2, TService> factory);
        void Register<TService>(Func<TService> factory);
        /// <summary>
        /// The factory receives the container, so it can resolve its own dependencies.
        /// </summary>
        void Register<TService>(Func<IDependencyInjectionContainer, TService> factory);
        TService Resolve<TService>();
    }
}
