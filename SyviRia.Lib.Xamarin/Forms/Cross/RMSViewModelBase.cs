/*
 * Gives view models bindable IsBusy, BusyMessage and Title. Each set raises PropertyChanged with
 * the property's own name, even when the value has not changed. CreatePageContext has to run
 * before PageContext is used: it resolves a page context from the lib's container and hands it the
 * page and the view model, as Program does just before RMSPageContext.DoLifeCycle. The lifecycle
 * hooks are empty virtuals that subclasses override to act on appearing, disappearing, popping,
 * before and after binding, and on disposal.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Lib.Xamarin.Forms.Cross
{
    /// <summary>
    /// Base of the lib's and the app's view models: bindable state, the lifecycle hooks the pages
    /// call, and the page context RMSPageContext gives it when it builds the page.
    /// </summary>
    public class RMSViewModelBase : IInternalViewModel, INotifyPropertyChanged
    {
        private bool _isBusy;
        private string _busyMessage;
        private string _title;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool BackButtonEnabled { get; set; } = true;

        public IPageContext PageContext { get; private set; }

        public RMSModelBase SelectedModel { get; set; }

        public IRMSViewModelBase Parent { get; set; }

        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                RaisePropertyChanged();
            }
        }

        public string BusyMessage
        {
            get { return _busyMessage; }
            set
            {
                _busyMessage = value;
                RaisePropertyChanged();
            }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Null unless a subclass overrides it, meaning no command for the web view's navigated
        /// event.
        /// </summary>
        public virtual ICommand WebViewNavigatedCommand => null;

        public void CreatePageContext(IRMSPage page, IRMSViewModelBase viewModel)
        {
            // Calling this again replaces the earlier PageContext with whatever the container
            // returns this time.
            PageContext = RMSDependencyResolver.Container.GetService<IPageContext>();
            PageContext.Init(page, viewModel);
        }

        public virtual void OnAppearing()
        {
        }

        public virtual void OnDisappearing()
        {
        }

        public virtual void OnPop()
        {
        }

        public virtual void BeforeBinding()
        {
        }

        public virtual void AfterBinding()
        {
        }

        public virtual void Dispose()
        {
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The ?. operator reads the handler once, so a subscriber removed on another thread
            // between the check and the call cannot cause a null dereference.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
