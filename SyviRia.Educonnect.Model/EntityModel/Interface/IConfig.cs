/*
 * Defines the local app configuration: host, Azure and API addresses, GUIDs, GPS precision and
 * timeout, reminder time and the background service schedule. The integer settings carry no unit
 * in the contract, so implementations define the units.
 */
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IConfig : IRMSModelBase, IRMSModel
    {
        string Host { get; set; }
        string AzureAddress { get; set; }
        string APIAdrres { get; set; }
        string GUID { get; set; }
        int PrecisaoGPS { get; set; }
        int TimeoutGPS { get; set; }
        int EventTimeReminder { get; set; }
        bool IsCurrentConfig { get; set; }
        int InterValoExecucaoBackground { get; set; }
        int HoraInicioExecucaoServicoBackground { get; set; }
        string GUIDDefault { get; set; }
    }
}
