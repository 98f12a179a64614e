using SyviRia.Educonnect.Common;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data.Interface;
using System.Collections.Generic;

namespace SyviRia.Educonnect.Data.Interface
{
    /// <summary>
    /// Notification categories, scoped by guid.
    /// </summary>
    public interface ICategoriaNotifDataAccess : IRMSDataAccessBase<ICategoriaNotif>
    {
        /// <summary>
        /// Verifica se existe alguma categoria cadastrada localmente
        /// </summary>
        bool ExisteCategoria(string guid);
        /// <summary>
        /// Retorna a ultima categoria atualizada
        /// </summary>
        /// <param name="guid"></param>
        CategoriaNotif UltimaCategoriaAtualizada(string guid);
        /// <summary>
        /// Retorna a categoria com eu IdCloud passado como parametro
        /// </summary>
        /// <param name="id"></param>
        CategoriaNotif GetByIdCloud(string id);
        /// <summary>
        /// Retorna uma lista com todas as categorias cadastradas localmente
        /// </summary>
        List<CategoriaNotif> GetCategorias(string guid);
        /// <summary>
        /// Deleta as categorias do guid passado como parametro
        /// </summary>
        /// <param name="guid"></param>
        int DeleteAll(string guid);
        /// <summary>
        /// Retorna uma lista com todas as categorias com o total de mensagens
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="lstCodUsuario"></param>
        List<CategoriaNotifFiltro> GetCategoriaComTotalDeMensagens(string guid, List<string> lstCodUsuario);
    }
}
