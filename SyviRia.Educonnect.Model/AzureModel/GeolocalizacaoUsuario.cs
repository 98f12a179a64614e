/*
 * One location reading for a user: altitude, latitude and longitude as doubles with no range
 * check, and DataHoraLocal as a DateTimeOffset that carries its UTC offset.
 */
using SyviRia.Educonnect.Model.AzureModel.Interface;
using SyviRia.Lib.Xamarin.Model;
using System;

namespace SyviRia.Educonnect.Model.AzureModel
{
    public class GeolocalizacaoUsuario : RMSAzureModelBase, IGeolocalizacaoUsuario
    {
        public string CodInstituicao { get; set; }
        public string CodUsuario { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public double Altitude { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public DateTimeOffset DataHoraLocal { get; set; }
    }
}
