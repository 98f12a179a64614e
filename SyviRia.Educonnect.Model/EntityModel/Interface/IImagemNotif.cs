/*
 * Entity-side mirror of IImagemMensagem with the same fields, based on IBaseCloudModel for the Id
 * and timestamps.
 */
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IImagemNotif : IBaseCloudModel
    {
        string CodInstituicao { get; set; }
        int CodColigada { get; set; }
        int CodFilial { get; set; }
        string IdImagem { get; set; }
        byte[] Imagem { get; set; }
    }
}
