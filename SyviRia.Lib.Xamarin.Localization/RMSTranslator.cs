/*
 * Gives static, lazily resolved access to the registered translation dictionary, so callers need
 * not reach the container themselves.
 */
using DependencyService = SyviRia.Lib.Xamarin.Common.DependencyService.RMSDependencyResolver;


using SyviRia.Lib.Xamarin.Localization.Translator.Interface;

namespace SyviRia.Lib.Xamarin.Localization
{
    public static class RMSTranslator
    {
        static IRMSTranslatorDictionary dictionaryImplementation;

        public static IRMSTranslatorDictionary Instance
        {
            get
            {
                // The container is asked only on first read; a null result leaves the field empty,
                // so the next read asks again.
                if (dictionaryImplementation == null)
                {
                    dictionaryImplementation = DependencyService.Container.GetService<IRMSTranslatorDictionary>();
                }
                return dictionaryImplementation;
            }
        }
    }
}
