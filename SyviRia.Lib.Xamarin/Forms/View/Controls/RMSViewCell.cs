/*
 * Extends ViewCell with a bindable ParentContext object property whose default binding mode is
 * two-way.
 */
using Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
	public class RMSViewCell: ViewCell
	{

		public static readonly BindableProperty ParentContextProperty = BindableProperty.Create(nameof(ParentContext), typeof(object), typeof(RMSViewCell), null, BindingMode.TwoWay, propertyChanged: OnParentContextPropertyChanged);
		public object ParentContext
		{
			get { return GetValue(ParentContextProperty); }
			set { SetValue(ParentContextProperty, value); }
		}
			

		static void OnParentContextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			// Null values and unchanged references are skipped, and any other value is written
			// back onto the cell's own ParentContext.
			if (newValue != oldValue && newValue != null)
			{
				((RMSViewCell)bindable).ParentContext = newValue;
			}
		}
	}
}
