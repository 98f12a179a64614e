using System.Windows.Input;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    /// <summary>
    /// Interface Irms view model base.
    /// </summary>
    public interface IRMSViewModelBase : ICommonModel
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance back button enabled.
        /// </summary>
        /// <value><c>true</c> if back button enabled; otherwise, <c>false</c>.</value>
        bool BackButtonEnabled { get; set; }
        /// <summary>
        /// Gets the page context.
        /// </summary>
        /// <value>The page context.</value>
        IPageContext PageContext { get; }
        /// <summary>
        /// Sets the selected model.
        /// </summary>
        /// <value>The selected model.</value>
        RMSModelBase SelectedModel { set; }
        /// <summary>
        /// Gets the parent.
        /// </summary>
        /// <value>The parent.</value>
        IRMSViewModelBase Parent { get; }
        /// <summary>
        /// Sets a value indicating whether this instance is busy.
        /// </summary>
        /// <value><c>true</c> if this instance is busy; otherwise, <c>false</c>.</value>
        bool IsBusy { set; }

        /// <summary>
        /// Text shown while the view model is busy.
        /// </summary>
        string BusyMessage { get; set; }
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        string Title { get; set; }
        /// <summary>
        /// Gets the web view navigated command.
        /// </summary>
        /// <value>The web view navigated command.</value>
        ICommand WebViewNavigatedCommand { get; }
    }
}
