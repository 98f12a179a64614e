/*
 * Holds one image as raw bytes, keyed by IdImagem within the CodInstituicao, CodColigada and
 * CodFilial scope, with no logic.
 */
using SyviRia.Educonnect.Model.AzureModel.Interface;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.AzureModel
{
    public class ImagemMensagem : RMSAzureModelBase, IImagemMensagem
    {
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string IdImagem { get; set; }
        public byte[] Imagem { get; set; }
    }
}
