using System;
using Unity;

namespace SyviRia.Lib.Xamarin.Common.DependencyService.Interface
{
    /// <summary>
    /// Resolves the app's and the lib's registrations from the container handed to UnityInjection.
    /// </summary>
    public interface IRMSDependencyResolver
    {
        void UnityInjection(IUnityContainer unityContainer);

        object GetService(Type type);

        T GetService<T>();

        T GetService<T>(string parameterName, object value);
    }
}
