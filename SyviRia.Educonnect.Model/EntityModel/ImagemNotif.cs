using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// One image record is identified by institution, company and branch codes together with
    /// IdImagem, so a lookup needs all four values.
    /// </summary>
    public class ImagemNotif : BaseCloudModel, IImagemNotif
    {
        /// <summary>
        /// Gets and Sets CodInstituicao.
        /// </summary>
        public string CodInstituicao { get; set; }

        /// <summary>
        /// Gets and Sets CodColigada.
        /// </summary>
        public int CodColigada { get; set; }

        /// <summary>
        /// Gets and Sets CodFilial.
        /// </summary>
        public int CodFilial { get; set; }

        /// <summary>
        /// Gets and Sets IdImagem.
        /// </summary>
        public string IdImagem { get; set; }

        /// <summary>
        /// Gets and Sets Imagem.
        /// </summary>
        public byte[] Imagem { get; set; }
    }
}
