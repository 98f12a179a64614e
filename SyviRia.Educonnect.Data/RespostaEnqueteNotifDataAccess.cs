/*
 * Fetches poll responses from the cloud database. The single query picks the newest
 * RESPOSTAENQUETENOTIF row for an institution guid and origin message whose CODUSUARIO is any of
 * the given users. It builds the OR clause and its parameter list in step.
 */
#region Using
using SyviRia.Educonnect.Common;
using SyviRia.Educonnect.Data.Interface;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
#endregion

namespace SyviRia.Educonnect.Data
{
    public class RespostaEnqueteNotifDataAccess : RMSDataAccessBase<IRespostaEnqueteNotif>, IRespostaEnqueteNotifDataAccess
    {
        #region Constructors
        public RespostaEnqueteNotifDataAccess() : base(EduconnectConstants.CloudDatabaseName)
        {
        }
        #endregion
        #region Public Methods
        public RespostaEnqueteNotif GetRespostaEnquete(string guid, string idMensagemOrigem, List<string> lstCodUsuario)
        {
            RespostaEnqueteNotif model = null;
            try
            {
                // Placeholders and parameters must stay in the same order: guid for
                // CODINSTITUICAO, then one per user code, then the origin message id.
                StringBuilder clausula = new StringBuilder("(");
                List<object> parameters = new List<object>();
                parameters.Add(guid);
                foreach (string codUsuario in lstCodUsuario)
                {
                    clausula.Append("CODUSUARIO = ? OR ");
                    parameters.Add(codUsuario);
                }

                // For users A and B the text is "(CODUSUARIO = ? OR CODUSUARIO = ? OR ". Cutting
                // four characters and appending ")" leaves "(CODUSUARIO = ? OR CODUSUARIO = ?)",
                // with parameters [guid, A, B, idMensagemOrigem].
                clausula.Length -= 4;// remove da string o " OR " que não será mais utilizado
                clausula.Append(")");
                parameters.Add(idMensagemOrigem);

                // UPDATEDAT DESC with LIMIT 1 keeps only the most recent response; no row or any
                // exception leaves the result null.
                string sql = $@"SELECT * 
                       FROM RESPOSTAENQUETENOTIF
                       WHERE CODINSTITUICAO = ? AND ({clausula.ToString()}) AND IDMENSAGEMORIGEM = ?
                       ORDER BY UPDATEDAT DESC
                       LIMIT 1";

                var respostaEnqueteNotif = DataBase.Query<RespostaEnqueteNotif>(sql, parameters.ToArray());
                model = respostaEnqueteNotif.Count > 0 ? respostaEnqueteNotif[0] : null;
            }
            catch (Exception)
            {
            }
            return model;
        }
        #endregion
    }
}
