/*
 * Supplies the values the loading page binds to: the indicator color, the page background color,
 * and the MessageContext view model whose BusyMessage is shown. Each setter stores the value and
 * raises PropertyChanged under the property's name, so bound views refresh.
 */
using SyviRia.Lib.Xamarin.Forms.Cross;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View;
using SyviRia.Lib.Xamarin.Forms.ViewModel.Interface;
using Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.ViewModel
{
    public class RMSLoadingViewModel : RMSViewModelBase, IRMSLoadingViewModel
    {
        private Color _indicatorColor = Color.FromHex("#546E7A");
        private Color _LoadingPageBackGroundColor = Color.White;
        private Color _busyMessageColor = Color.FromHex("#546E7A");

        private IRMSViewModelBase _messageContext;

        public IRMSViewModelBase MessageContext {
            get { return _messageContext; }
            set {
                _messageContext = value;
                // Replacing MessageContext re-evaluates the MessageContext.BusyMessage binding
                // path, so the label shows the new view model's message.
                RaisePropertyChanged("MessageContext");
            }
        }

        public virtual Color IndicatorColor {
            get { return _indicatorColor; }
            set {
                _indicatorColor = value;
                RaisePropertyChanged(nameof(IndicatorColor));
            }
        }

        public virtual Color LoadingPageBackGroundColor {
            get { return _LoadingPageBackGroundColor; }
            set {
                _LoadingPageBackGroundColor = value;

                RaisePropertyChanged(nameof(LoadingPageBackGroundColor));
            }
        }
    }
}
