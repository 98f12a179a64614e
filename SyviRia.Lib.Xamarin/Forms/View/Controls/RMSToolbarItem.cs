namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    using System;
    using global::Xamarin.Forms;

    /// <summary>
    /// RMSToolbarItem defines the <see cref="RMSToolbarItem" />.
    /// </summary>
    public class RMSToolbarItem : ToolbarItem
    {
        /// <summary>
        /// Defines the IsVisibleProperty.
        /// </summary>
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(
               propertyName: "IsVisible",
               returnType: typeof(bool),
               declaringType: typeof(RMSToolbarItem),
               defaultValue: true,
               defaultBindingMode: BindingMode.TwoWay,
               propertyChanged: OnIsVisibleChanged
               );

        /// <summary>
        /// Defines the IsVisibleConditionalProperty.
        /// </summary>
        public static readonly BindableProperty IsVisibleConditionalProperty = BindableProperty.Create(
               propertyName: "IsVisibleConditional",
               returnType: typeof(bool),
               declaringType: typeof(RMSToolbarItem),
               defaultValue: true,
               defaultBindingMode: BindingMode.TwoWay,
               propertyChanged: OnIsVisibleChanged
               );

        /// <summary>
        /// Defines the OnPlatformVisibleProperty.
        /// </summary>
        public static readonly BindableProperty OnPlatformVisibleProperty = BindableProperty.Create(
               propertyName: "OnPlatformVisible",
               returnType: typeof(string),
               declaringType: typeof(RMSToolbarItem),
               defaultValue: string.Empty,
               defaultBindingMode: BindingMode.TwoWay
               );

        /// <summary>
        /// Gets or sets a value indicating whether IsVisible.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return (bool)this.GetValue(IsVisibleProperty);
            }

            set
            {
                this.SetValue(IsVisibleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the OnPlatformVisible.
        /// </summary>
        public string OnPlatformVisible
        {
            get
            {
                return (string)this.GetValue(OnPlatformVisibleProperty);
            }

            set
            {
                this.SetValue(OnPlatformVisibleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsVisibleConditional.
        /// </summary>
        public bool IsVisibleConditional
        {
            get
            {
                return (bool)this.GetValue(IsVisibleConditionalProperty);
            }

            set
            {
                this.SetValue(IsVisibleConditionalProperty, value);
            }
        }

        /// <summary>
        /// Static method which handles if ToolbarItem can shown OnPlatform
        /// </summary>
        /// <param name="bindable">The a<see cref="BindableObject"/>.</param>
        /// <param name="oldvalue">The a<see cref="object"/>.</param>
        /// <param name="newvalue">The a<see cref="object"/>.</param>
        private static void OnIsVisibleChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            // Both IsVisible and IsVisibleConditional route here. newvalue is the value of
            // whichever of the two changed.
            RMSToolbarItem item = bindable as RMSToolbarItem;
            if (item == null)
            {
                return;
            }

            // Before the item is attached to a page, changes are ignored and the toolbar is not
            // updated. Setting the flags early has no effect until they change again.
            if (item.Parent == null)
            {
                return;
            }

            // An exact string match against the runtime platform. The default empty string never
            // matches, so the item is only added when OnPlatformVisible names the current
            // platform, for example "Android".
            bool isOnPlatformVisible = item.OnPlatformVisible == Device.RuntimePlatform;

            // The cast throws if the parent is anything other than a ContentPage.
            var toolbarItems = ((ContentPage)item.Parent).ToolbarItems;

            // Adding requires all of these: the new value is true, the platform matches, and both
            // IsVisible and IsVisibleConditional are true. Removing only needs a false value.
            if ((bool)newvalue && isOnPlatformVisible && item.IsVisible && item.IsVisibleConditional)
            {
                // The collection change is queued on the main thread because the toolbar is a UI
                // element. The Contains check runs with the queued change, so the item is listed once.
                Device.BeginInvokeOnMainThread(() => { if (!toolbarItems.Contains(item)) toolbarItems.Add(item); });
            }
            else if (!(bool)newvalue)
            {
                Device.BeginInvokeOnMainThread(() => toolbarItems.Remove(item));
            }
        }
    }
}
