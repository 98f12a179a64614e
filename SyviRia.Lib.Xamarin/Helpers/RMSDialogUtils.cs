/*
 * Wraps the shared Acr.UserDialogs instance for loading, toast, alert and yes/no confirmation
 * dialogs. Titles and button captions come from RMSTranslator, so callers pass only the message.
 */
using System.Threading.Tasks;
using Acr.UserDialogs;
using SyviRia.Lib.Xamarin.Localization;

namespace SyviRia.Lib.Xamarin.Helpers
{
    public static class RMSDialogUtils
    {
        public static IProgressDialog ShowLoading(string message)
        {
            // Passing true shows the black-masked loading dialog at once. The caller keeps the
            // returned dialog and must hide or dispose it to remove it.
            return UserDialogs.Instance.Loading(message, null, null, true, MaskType.Black);
        }

        public static void ShowToast(string message, int seconds = 3)
        {
            UserDialogs.Instance.Toast(message, System.TimeSpan.FromSeconds(seconds));
        }

        public static void ShowAlert(string message)
        {
            UserDialogs.Instance.Alert(message, RMSTranslator.Instance["SEduLabelMensagem"], "Ok");
        }

        public static async Task<bool> ConfirmAsync(string message)
        {
            // Delegates to the two-argument overload, using a translated default title.
            return await ConfirmAsync(message, RMSTranslator.Instance["SEduLabelConfirmacao"]);
        }

        public static async Task<bool> ConfirmAsync(string message, string title)
        {
            return await UserDialogs.Instance.ConfirmAsync(message, title, RMSTranslator.Instance["SEduCaptionSim"], RMSTranslator.Instance["SEduCaptionNao"]);
        }
    }
}
