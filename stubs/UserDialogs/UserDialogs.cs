// Stand-in for Acr.UserDialogs (a device's native dialogs): writes what a dialog shows to standard
// output, and ConfirmAsync reads the user's answer (y/n) from standard input.
using System;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public enum MaskType
    {
        None,
        Clear,
        Black,
        Gradient
    }

    /// <summary>
    /// A shown loading overlay; disposing it closes the overlay.
    /// </summary>
    public interface IProgressDialog : IDisposable
    {
    }

    public class UserDialogs
    {
        public static UserDialogs Instance { get; } = new UserDialogs();

        /// <summary>
        /// onCancel, cancelText and maskType are ignored here, so no cancel button or mask is ever
        /// offered, unlike the library's native overlay.
        /// </summary>
        public IProgressDialog Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true, MaskType? maskType = null)
        {
            var dialog = new ProgressDialog(title);
            if (show)
                Console.WriteLine($"[loading] {title}");
            return dialog;
        }

        public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
        {
            Console.WriteLine($"[toast {dismissTimer?.TotalSeconds}s] {title}");
            return new ProgressDialog(null);
        }

        public IDisposable Alert(string message, string title = null, string okText = null)
        {
            Console.WriteLine($"[alert] {title}: {message} [{okText}]");
            return new ProgressDialog(null);
        }

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null)
        {
            Console.WriteLine($"[confirm] {title}: {message} {okText} (y) / {cancelText} (n)?");
            var answer = Console.In.ReadLine();
            return Task.FromResult(string.Equals(answer?.Trim(), "y", StringComparison.OrdinalIgnoreCase));
        }

        class ProgressDialog : IProgressDialog
        {
            readonly string title;

            public ProgressDialog(string title) => this.title = title;

            public void Dispose()
            {
                if (title != null)
                    Console.WriteLine($"[loading closed] {title}");
            }
        }
    }
}
