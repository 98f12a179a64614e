using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data.Interface;

namespace SyviRia.Educonnect.Data.Interface
{
    /// <summary>
    /// Local records of the signed-in user.
    /// </summary>
    public interface IUsuarioDataAccess : IRMSDataAccessBase<IUsuario>
    {
    }
}
