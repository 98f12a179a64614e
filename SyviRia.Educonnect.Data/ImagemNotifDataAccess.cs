/*
 * Looks up and deletes notification image rows in the cloud database, by row ID or by institution
 * code.
 */
namespace SyviRia.Educonnect.Data
{
    using Common;
    using Lib.Xamarin.Data;
    using Model.EntityModel;
    using Model.EntityModel.Interface;
    using System;
    using System.Collections.Generic;

    public class ImagemNotifDataAccess : RMSDataAccessBase<IImagemNotif>, Interface.IImagemNotifDataAccess
    {
        public ImagemNotifDataAccess() : base(EduconnectConstants.CloudDatabaseName)
        {
        }

        /// <summary>
        /// Returns the image whose ID matches, or null when none matches or the query throws.
        /// </summary>
        public ImagemNotif GetByIdCloud(string id)
        {
            ImagemNotif model = null;

            try
            {
                List<ImagemNotif> result = DataBase.Query<ImagemNotif>("SELECT * FROM IMAGEMNOTIF WHERE ID = ? LIMIT 1", id);

                model = result.Count > 0 ? result[0] : null;
            }
            catch (Exception ex) { }

            return model;
        }

        /// <summary>
        /// Deletes all images of the institution inside a transaction and rolls it back if an
        /// exception is thrown.
        /// </summary>
        public int DeleteAll(string guid)
        {
            int numberOfRecords = 0;
            try
            {
                DataBase.BeginTransaction();
                var query = "DELETE FROM IMAGEMNOTIF " +
                            "WHERE CODINSTITUICAO = ?";
                numberOfRecords = DataBase.Execute(query, guid);
                DataBase.Commit();
            }
            catch (Exception ex)
            {
                DataBase.Rollback();
            }
            return numberOfRecords;
        }
    }
}
