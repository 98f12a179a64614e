namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    using global::Xamarin.Forms;

    /// <summary>
    /// RMSContentView defines the <see cref="RMSContentView" />.
    /// </summary>
    public class RMSContentView : ContentView
    {
        /// <summary>
        /// Defines the IsReadOnlyProperty.
        /// </summary>
        public static readonly BindableProperty IsReadOnlyProperty = BindableProperty.Create(nameof(IsReadOnly), typeof(bool), typeof(RMSContentView), false);

        /// <summary>
        /// Gets or sets a value indicating whether IsReadOnly.
        /// </summary>
        public bool IsReadOnly
        {
            // This is backed by IsReadOnlyProperty so it can be bound, and it defaults to false.
            get
            {
                return (bool)this.GetValue(IsReadOnlyProperty);
            }

            set
            {
                this.SetValue(IsReadOnlyProperty, value);
            }
        }
    }
}
