/*
 * Declares a class whose only member is an empty public constructor.
 */
namespace SyviRia.Lib.Xamarin.Common.Utils
{
    public class RMSCryptoUtils
    {
        public RMSCryptoUtils()
        {
        }
    }
}
