/*
 * Reads and writes user images in the USUARIO table of the local users database. Images are looked
 * up by user code, or by coligada and RA, and are written back by RA and coligada. Every method
 * swallows exceptions: reads then return null and the write does nothing.
 */
#region Using

using SyviRia.Educonnect.Common;
using SyviRia.Educonnect.Data.Interface;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data;
using System;
#endregion

namespace SyviRia.Educonnect.Data
{
    public class MsgUsuarioDataAccess :
        RMSDataAccessBase<IMsgUsuario>, IMsgUsuarioDataAccess
    {

        #region Constructors
        public MsgUsuarioDataAccess()
              : base(EduconnectConstants.LocalUsersDataBaseName)
        {
        }
        /// <summary>
        /// Takes the image of the first matching row; no match, a failure or a stored null all give
        /// null.
        /// </summary>
        public byte[] GetImagemUsr(string codUsuario)
        {
            byte[] img = null;
            try
            {
                var usr = DataBase.Query<Model.EntityModel.MsgUsuario>("SELECT IMAGEM FROM USUARIO WHERE CODUSUARIO = ?", codUsuario);
                if (usr != null && usr.Count > 0)
                {
                    img = usr[0].Imagem;
                }
            }
            catch (Exception)
            {
            }
            return img;
        }
        /// <summary>
        /// Same lookup, keyed by coligada and RA, both bound as parameters.
        /// </summary>
        public byte[] GetImagemUsrByRa(int codColigada, string ra)
        {
            byte[] img = null;
            try
            {
                var usr = DataBase.Query<Model.EntityModel.MsgUsuario>("SELECT IMAGEM FROM USUARIO WHERE CODCOLIGADA = ? AND RA = ?", codColigada, ra);
                if (usr != null && usr.Count > 0)
                {
                    img = usr[0].Imagem;
                }
            }
            catch (Exception)
            {
            }
            return img;
        }
        /// <summary>
        /// Runs the UPDATE through Query, so nothing is returned and the caller cannot tell how
        /// many rows changed. Every user row sharing this RA and coligada gets the image.
        /// </summary>
        public void UpdateUserImage(MsgUsuario user)
        {
            try
            {
                DataBase.Query<Model.EntityModel.MsgUsuario>("UPDATE USUARIO SET IMAGEM = ? WHERE RA = ? AND CODCOLIGADA = ?", user.Imagem, user.RA, user.CodColigada);
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
