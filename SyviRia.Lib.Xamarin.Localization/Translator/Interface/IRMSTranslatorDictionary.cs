/*
 * Contract for key-based lookup of localized strings and their culture name.
 */
namespace SyviRia.Lib.Xamarin.Localization.Translator.Interface
{
    public interface IRMSTranslatorDictionary
    {
        string CultureLanguage { get; }
        string this[string key] { get; }
        string GetResourceByKey(string key);
    }
}
