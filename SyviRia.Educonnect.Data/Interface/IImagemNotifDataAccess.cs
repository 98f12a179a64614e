using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data.Interface;

namespace SyviRia.Educonnect.Data.Interface
{
    /// <summary>
    /// Notification images, looked up by cloud id and deleted per guid.
    /// </summary>
    public interface IImagemNotifDataAccess : IRMSDataAccessBase<IImagemNotif>
    {
        /// <summary>
        /// Retorna a imagem com o IdCloud passado como parametro
        /// </summary>
        /// <param name="id"></param>
        ImagemNotif GetByIdCloud(string id);
        /// <summary>
        /// Deleta as imagens do guid passado como parametro
        /// </summary>
        /// <param name="guid"></param>
        int DeleteAll(string guid);
    }
}
