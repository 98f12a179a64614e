/*
 * Defines a cloud record that ties a user code to a device code, an Azure installation code and an
 * app version, scoped by institution, coligada and filial codes.
 */
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.AzureModel.Interface
{
    public interface IDispositivosUsuario : IRMSCloudModelBase, IRMSModel
    {
        string CodInstituicao { get; set; }
        int CodColigada { get; set; }
        int CodFilial { get; set; }
        string CodDispostivo { get; set; }
        string CodUsuario { get; set; }
        string CodInstalacaoAzure { get; set; }
        string VersaoAPP { get; set; }
    }
}
