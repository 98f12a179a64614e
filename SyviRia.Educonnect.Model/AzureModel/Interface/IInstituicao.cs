/*
 * Defines an institution record with its code, CNPJ, CodColigada, CodFilial and RazaoSocial.
 */
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.AzureModel.Interface
{
    public interface IInstituicao : IRMSAzureModelBase, IRMSModel
    {
        string CodInstituicao { get; set; }
        string CNPJ { get; set; }
        int CodColigada { get; set; }
        int CodFilial { get; set; }
        string RazaoSocial { get; set; }
    }
}
