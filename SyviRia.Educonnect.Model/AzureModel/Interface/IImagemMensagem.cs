/*
 * Defines an image stored in Azure under an IdImagem, scoped by institution, coligada and filial
 * codes, with the image kept as raw bytes.
 */
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.AzureModel.Interface
{
    public interface IImagemMensagem : IRMSAzureModelBase
    {
        string CodInstituicao { get; set; }
        int CodColigada { get; set; }
        int CodFilial { get; set; }
        string IdImagem { get; set; }
        byte[] Imagem { get; set; }
    }
}
