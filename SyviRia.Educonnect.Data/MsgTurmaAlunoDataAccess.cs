/*
 * Lists the students enrolled in classes and the classes a student attends, querying
 * TURMADISCALUNO joined to USUARIO or TURMADISCIPLINA in the local users database. Students are
 * tied to users by coligada and RA together. Integer arguments are written into the SQL text and
 * the RA string is bound as a parameter. Each method returns null if its query throws.
 */
#region Using
using SyviRia.Educonnect.Common;
using SyviRia.Educonnect.Data.Interface;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data;
using System.Collections.Generic;
#endregion
namespace SyviRia.Educonnect.Data
{
    public class MsgTurmaAlunoDataAccess : RMSDataAccessBase<IMsgTurmaAluno>, IMsgTurmaAlunoDataAccess
    {
        #region Constructors
        public MsgTurmaAlunoDataAccess()
              : base(EduconnectConstants.LocalUsersDataBaseName)
        {
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Returns every column of each enrolled user plus the class id, ordered by name, for one
        /// class of one coligada.
        /// </summary>
        public List<MsgUsuario> GetAlunosPorTurma(int codColigada, int idTurmaDisc)
        {
            List<Model.EntityModel.MsgUsuario> list;
            try
            {
                list = DataBase.Query<Model.EntityModel.MsgUsuario>(
                    $@"SELECT DISTINCT U.*, TDA.IDTURMADISC 
                                            FROM TURMADISCALUNO TDA 
                                            JOIN USUARIO U
                                              ON TDA.RA = U.RA AND TDA.CODCOLIGADA = U.CODCOLIGADA
                                           WHERE TDA.IDTURMADISC = {idTurmaDisc} AND TDA.CODCOLIGADA = {codColigada}
                                           ORDER BY U.NOME");
            }
            catch (System.Exception)
            {
                list = null;
            }
            return list;
        }

        /// <summary>
        /// Both arrays become comma-joined IN lists filtered independently. A student comes back
        /// once per matching class, each row with its own IDTURMADISC, so classes {10, 11} give two
        /// rows for a student enrolled in both.
        /// </summary>
        public List<Model.EntityModel.MsgUsuario> GetAlunosPorTurma(int[] codColigadas, int[] idTurmaDiscs)
        {
            List<Model.EntityModel.MsgUsuario> list;
            try
            {
                list = DataBase.Query<Model.EntityModel.MsgUsuario>(
                    $@"SELECT DISTINCT U.*, TDA.IDTURMADISC 
                                            FROM TURMADISCALUNO TDA 
                                            JOIN USUARIO U
                                              ON TDA.RA = U.RA AND TDA.CODCOLIGADA = U.CODCOLIGADA
                                           WHERE TDA.IDTURMADISC in ({string.Join(",", idTurmaDiscs)}) 
                                             AND TDA.CODCOLIGADA in ({string.Join(",", codColigadas)})
                                           ORDER BY U.NOME");
            }
            catch (System.Exception)
            {
                list = null;
            }
            return list;
        }
        /// <summary>
        /// Returns the full class records of a student's enrolments whose CODAGENDA is set; classes
        /// without an agenda code are left out. There is no DISTINCT, so there is one row per
        /// matching enrolment.
        /// </summary>
        public List<Model.EntityModel.MsgTurmaDisciplina> GetTurmaDisciplinaAgendaInfantil(int codColigada, string RA)
        {
            List<MsgTurmaDisciplina> lstTurmaDisciplina;
            try
            {
                lstTurmaDisciplina = DataBase.
                    Query<MsgTurmaDisciplina>(
                    $@"SELECT 
	                                                    TURMADISCIPLINA.*
                                                    FROM TURMADISCALUNO
                                                    JOIN TURMADISCIPLINA
                                                      ON TURMADISCALUNO.CODCOLIGADA = TURMADISCIPLINA.CODCOLIGADA AND
                                                         TURMADISCALUNO.IDTURMADISC = TURMADISCIPLINA.IDTURMADISC
                                                    WHERE TURMADISCALUNO.CODCOLIGADA = {codColigada} 
                                                      AND TURMADISCALUNO.RA = ? 
                                                      AND TURMADISCIPLINA.CODAGENDA IS NOT NULL", RA);
            }
            catch (System.Exception)
            {
                lstTurmaDisciplina = null;
            }
            return lstTurmaDisciplina;
        }
        #endregion
    }
}
