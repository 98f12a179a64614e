using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data.Interface;

namespace SyviRia.Educonnect.Data.Interface
{
    /// <summary>
    /// Configuration rows, scoped by guid.
    /// </summary>
    public interface IConfigDataAccess : IRMSDataAccessBase<Model.EntityModel.Interface.IConfig>
    {
        /// <summary>
        /// Retorna as informações de configuração do banco de dados
        /// </summary>
        Model.EntityModel.Interface.IConfig Get();
        /// <summary>
        /// Deleta as configurações que possuem o guid passado como parâmetro
        /// </summary>
        /// <param name="guid"></param>
        int DeleteAll(string guid);
    }
}
