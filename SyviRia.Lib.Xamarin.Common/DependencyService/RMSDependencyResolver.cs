/*
 * Resolves services through a Unity container held by a lazily created singleton resolver.
 * UnityInjection stores the container in a static field shared by every resolver instance, so it
 * must run before any GetService call, or the null container throws. Each GetService overload
 * checks IsRegistered first and returns null or default(T) for unregistered types instead of
 * asking Unity to build them.
 */
using System;
using SyviRia.Lib.Xamarin.Common.DependencyService.Interface;
using Unity;

namespace SyviRia.Lib.Xamarin.Common.DependencyService
{
    public class RMSDependencyResolver : IRMSDependencyResolver
    {
        /// <summary>
        /// Singleton property
        /// </summary>
        public static RMSDependencyResolver Container => _container ?? (_container = new RMSDependencyResolver());

        /// <summary>
        /// Singleton instance
        /// </summary>
        private static RMSDependencyResolver _container;

        /// <summary>
        /// Unity container
        /// </summary>
        private static IUnityContainer _unityContainer;

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="unityContainer"></param>
        public void UnityInjection(IUnityContainer unityContainer)
        {
            _unityContainer = unityContainer;
        }

        /// <summary>
        /// Get service
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public object GetService(Type type)
        {
            return _unityContainer.IsRegistered(type)
                ? _unityContainer.Resolve(type)
                : null;
        }

        /// <summary>
        /// Get service of type T
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public virtual T GetService<T>()
        {
            // For example, an unregistered reference type gives null and an unregistered int gives
            // 0.
            if (_unityContainer.IsRegistered(typeof(T)))
            {
                return _unityContainer.Resolve<T>();
            }
            else
            {
                return default(T);
            }
        }

        public T GetService<T>(string parameterName, object value)
        {
            if (_unityContainer.IsRegistered(typeof(T)))
            {
                // ParameterOverride supplies value for the constructor parameter named
                // parameterName during this one resolve; other parameters resolve as usual.
                return _unityContainer.Resolve<T>(new Unity.Resolution.ParameterOverride(parameterName, value));
            }
            else
            {
                return default(T);
            }
        }
    }
}
