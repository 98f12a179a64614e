using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data.Interface;

namespace SyviRia.Educonnect.Data.Interface
{
    /// <summary>
    /// User photos from the local users database.
    /// </summary>
    public interface IMsgUsuarioDataAccess : IRMSDataAccessBase<Model.EntityModel.Interface.IMsgUsuario>
    {
        /// <summary>
        /// Método para retornar a imagem do usuário
        /// </summary>
        /// <param name="codUsuario"></param>
        byte[] GetImagemUsr(string codUsuario);
    }
}
