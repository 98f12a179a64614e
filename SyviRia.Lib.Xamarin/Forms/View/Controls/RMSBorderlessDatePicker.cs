/*
 * A DatePicker subtype that adds no members or behavior.
 */
using Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    public class RMSBorderlessDatePicker : DatePicker
    {
        public RMSBorderlessDatePicker()
        {
        }
    }
}
