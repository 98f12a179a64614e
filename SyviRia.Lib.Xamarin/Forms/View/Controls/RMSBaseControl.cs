/*
 * Creates a new T on each read. It tries a constructor taking the default font family first and
 * falls back to the parameterless constructor if that throws.
 */
using System;
using Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    public class RMSBaseControl<T>
    {
        private RMSBaseControl() { }
        public static T Control { get {
            try {
                    return (T)Activator.CreateInstance(typeof(T), Utils.RMSFont.DefaultFontFamily);
            } catch  {
                return (T)Activator.CreateInstance(typeof(T));
            }
        }}

    }
}
