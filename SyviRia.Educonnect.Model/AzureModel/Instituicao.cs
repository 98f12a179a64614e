/*
 * Plain record of RazaoSocial and CNPJ under CodInstituicao, CodColigada and CodFilial; CNPJ is a
 * string with no format check.
 */
using SyviRia.Educonnect.Model.AzureModel.Interface;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.AzureModel
{
    public class Instituicao : RMSAzureModelBase, IInstituicao
    {
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string RazaoSocial { get; set; }
        public string CNPJ { get; set; }
    }
}
