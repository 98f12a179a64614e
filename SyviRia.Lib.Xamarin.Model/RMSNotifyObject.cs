using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SyviRia.Lib.Xamarin.Model
{
    /// <summary>
    /// Base for objects that tell bindings when a property changes.
    /// </summary>
    public class RMSNotifyObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
