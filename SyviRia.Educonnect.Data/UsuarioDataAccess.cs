/*
 * Stores the user record in the mobile database, changing only Save: a null model clears the
 * stored users instead of saving. All other operations come unchanged from the generic base.
 */
#region Using
using SyviRia.Educonnect.Common;
using SyviRia.Educonnect.Data.Interface;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data;
#endregion

namespace SyviRia.Educonnect.Data
{
    public class UsuarioDataAccess : RMSDataAccessBase<IUsuario>, IUsuarioDataAccess
    {
        #region Constructors
        public UsuarioDataAccess() : base(EduconnectConstants.MobileDatabaseName)
        {

        }
        #endregion
        #region Override
        public override void Save(IUsuario model)
        {
            // A null model deletes every row whose _id is nonzero, then returns without calling
            // the base save.
            if(model == null)
            {
                Delete(f => f._id != 0);
                return;
            }

            base.Save(model);
        }
        #endregion
    }
}
