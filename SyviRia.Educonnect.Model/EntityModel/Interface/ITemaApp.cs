/*
 * Declares an app theme record, combining IRMSModelBase and IBaseCloudModel, with colors as
 * strings, logo bytes, Facebook and Google app ids and a cloud URL.
 */
using System;
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface ITemaApp : IRMSModelBase,IBaseCloudModel
    {
        String Nome { get; set; }

        /// <summary>
        /// This contract fixes no format for the color strings.
        /// </summary>
        String DividerBottomColor { get; set; }

        String MenuTextColor { get; set; }

        String MenuBackGroundColor { get; set; }

        String PageBackgroundColor { get; set; }

        String TextColorPrimary { get; set; }

        Byte[] Logomarca { get; set; }

        String FacebookAppId { get; set; }

        String GoogleAppId { get; set; }


        String UrlCloud { get; set; }

    }
}
