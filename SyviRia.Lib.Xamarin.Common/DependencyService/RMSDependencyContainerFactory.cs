/*
 * Registers dependencies on a single lazily created Unity container. GetContainer walks a list of
 * IRMSDependencyObject items, picks a lifetime from each item's CicloVida, and registers either a
 * ready instance or a type mapping. Every call writes into the same static container and returns
 * it, so registrations from earlier calls remain.
 */
using System;
using System.Collections.Generic;
using SyviRia.Lib.Xamarin.Common.DependencyService.Interface;
using Unity;
using Unity.Lifetime;

namespace SyviRia.Lib.Xamarin.Common.DependencyService
{
    public class RMSDependencyContainerFactory
    {
        private static IUnityContainer _container;

        public static IUnityContainer Container => _container ?? (_container = new UnityContainer());

        public static IUnityContainer GetContainer(IList<IRMSDependencyObject> dependencies)
        {
            var container = Container;

            foreach (var item in dependencies)
            {

                // Only Transiente gives a new object per resolve; Controlador, PerResolve and
                // PerThread all get one shared instance per container.
                var lifetimeManager = (
                    item.CicloVida != CicloVidaEnum.Transiente
                    ? (ITypeLifetimeManager)new ContainerControlledLifetimeManager()
                    : new TransientLifetimeManager());

                if (lifetimeManager != null && item.Instancia == null)
                {
                    try
                    {
                        // The empty InjectionConstructor makes Unity use the parameterless
                        // constructor; if registering throws, the exception is swallowed and that
                        // item is skipped.
                        container.RegisterType(
                       item.TipoInterface, item.TipoClasse, lifetimeManager, new Unity.Injection.InjectionConstructor());
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }
                else if (item.Instancia != null)
                {
                    container.RegisterInstance(item.TipoInterface, item.Instancia);
                }
                else
                    container.RegisterType(item.TipoInterface, item.TipoInterface);
            }

            return container;
        }
    }
}
