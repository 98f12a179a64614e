/*
 * Extends the generic data-access base for ITemaApp with a string-id lookup and a count.
 */
using SyviRia.Lib.Xamarin.Data.Interface;
using SyviRia.Educonnect.Model.EntityModel;

namespace SyviRia.Educonnect.Data.Interface
{
  public interface ITemaAppDataAccess: IRMSDataAccessBase<Model.EntityModel.Interface.ITemaApp>   {
        /// <summary>
        /// Returns the concrete TemaApp rather than the ITemaApp interface the base is typed on.
        /// </summary>
        TemaApp GetByIdCloud(string id);
        int GetTotalTemaApp();
    }
}
