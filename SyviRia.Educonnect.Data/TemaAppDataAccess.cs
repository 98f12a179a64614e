/*
 * Reads app themes from the cloud database. One method fetches a theme by its id; the other counts
 * the TEMAAPP rows by mapping COUNT(*) into the Rows field of TemaAppExtend. Both swallow
 * exceptions, returning null and 0 respectively.
 */
#region Using

using SyviRia.Educonnect.Common;
using SyviRia.Educonnect.Data.Interface;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Common;
using SyviRia.Lib.Xamarin.Data;
using System;
using System.Text;

#endregion

namespace SyviRia.Educonnect.Data
{
    public class TemaAppDataAccess : RMSDataAccessBase<ITemaApp>, ITemaAppDataAccess
    {
        #region Constructors

        public TemaAppDataAccess() : base(EduconnectConstants.CloudDatabaseName)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Matches the ID column with LIMIT 1; no row gives null.
        /// </summary>
        public TemaApp GetByIdCloud(string id)
        {
            TemaApp tema = null;
            try
            {
                var temas = DataBase.Query<TemaApp>(@"SELECT * FROM TEMAAPP WHERE ID = ? LIMIT 1", id);
                tema = temas.Count > 0 ? temas[0] : null;
            }
            catch (Exception)
            {

            }
            return tema;
        }

        public int GetTotalTemaApp()
        {
            int totalRows = 0;
            try
            {
                StringBuilder stb = new StringBuilder($@"
        SELECT 
	        COUNT(*) Rows
        FROM TEMAAPP");

                // The count column is aliased Rows so that it maps onto TemaAppExtend.Rows; an
                // empty result keeps 0.
                var tema = DataBase.Query<TemaAppExtend>(stb.ToString());

                if (tema != null && tema.Count > 0)
                {
                    totalRows = tema[0].Rows;
                }
            }
            catch (Exception)
            {
            }

            return totalRows;
        }
        #endregion
    }
}
