/*
 * Converts between T and JSON using Json.NET's default settings, with one static class for each T.
 */
using Newtonsoft.Json;

namespace SyviRia.Lib.Xamarin.Helpers
{
    public static class RMSJsonHelper<T>
    {
        public static T JsonToObject(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static string ObjectToJson(T value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
