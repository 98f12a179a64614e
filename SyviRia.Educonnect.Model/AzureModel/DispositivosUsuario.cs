/*
 * Links a user, keyed by CodInstituicao, CodColigada, CodFilial and CodUsuario, to a device code,
 * an Azure installation code and the app version string.
 */
using SyviRia.Educonnect.Model.AzureModel.Interface;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.AzureModel
{
    public class DispositivosUsuario : RMSCloudModelBase, IDispositivosUsuario
    {
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string CodUsuario { get; set; }
        public string CodDispostivo { get; set; }
        public string CodInstalacaoAzure { get; set; }
        public string VersaoAPP { get; set; }
    }
}
