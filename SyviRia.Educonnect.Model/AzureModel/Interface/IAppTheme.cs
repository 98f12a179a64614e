/*
 * Defines a cloud-stored theme record with a name, color values held as strings, a logo as raw
 * bytes, and Facebook and Google app identifiers.
 */
using System;
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.AzureModel.Interface
{
    public interface IAppTheme : IRMSCloudModelBase, IRMSModel
    {
        String Nome { get; set; }
        String DividerBottomColor { get; set; }
        String MenuBackGroundColor { get; set; }
        String MenuTextColor { get; set; }
        String PageBackgroundColor { get; set; }
        String TextColorPrimary { get; set; }
        /// <summary>
        /// Read-only through this interface, so callers holding an IAppTheme cannot assign it.
        /// </summary>
        String ThemeColor { get; }
        Byte[] Logomarca { get; set; }
        String FacebookAppId { get; set; }
        String GoogleAppId { get; set; }        
    }
}
