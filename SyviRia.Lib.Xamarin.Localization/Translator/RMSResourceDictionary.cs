/*
 * Looks up strings through a ResourceManager for the UI culture in effect when the object is
 * created, and marks keys it cannot find with brackets.
 */
using System;
using System.Globalization;
using System.Resources;

using SyviRia.Lib.Xamarin.Localization.Translator.Interface;

namespace SyviRia.Lib.Xamarin.Localization.Translator
{
    public class RMSResourceDictionary : IRMSTranslatorDictionary
    {
        string cultureLanguage = CultureInfo.CurrentUICulture.Name;

        protected ResourceManager Resource { get; set; }
        protected CultureInfo Culture { get; set; }

        /// <summary>
        /// Leaves Resource and Culture null, so a subclass has to set them or override the lookup.
        /// </summary>
        public RMSResourceDictionary()
        {

        }

        public RMSResourceDictionary(Type dictionaryResourceType)
        {
            Resource = new ResourceManager(dictionaryResourceType);
            // Goes through the overridable CultureLanguage property rather than the field.
            Culture = new CultureInfo(CultureLanguage);
        }

        public virtual string CultureLanguage
        {
            get => cultureLanguage;
        }

        public virtual string this[string key]
        {
            get
            {
                return GetResourceByKey(key);
            }
        }

        public virtual string GetResourceByKey(string key)
        {
            var result = Resource.GetString(key, Culture);
            // A missing key "Title" returns "[Title]".
            return result ?? $"[{key}]";
        }
    }
}
