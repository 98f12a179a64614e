/*
 * Defines one location sample for a user: altitude, latitude and longitude as doubles, plus a
 * local timestamp with offset. Unlike most contracts here, it does not also extend IRMSModel.
 */
using System;
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.AzureModel.Interface
{
    public interface IGeolocalizacaoUsuario : IRMSAzureModelBase
    {
        string CodInstituicao { get; set; }
        int CodColigada { get; set; }
        string CodUsuario { get; set; }
        int CodFilial { get; set; }
        double Altitude { get; set; }
        double Latitude { get; set; }
        double Longitude { get; set; }
        DateTimeOffset DataHoraLocal { get; set; }
    }
}
