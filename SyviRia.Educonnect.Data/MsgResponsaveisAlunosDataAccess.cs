/*
 * Reads guardian and student relationships from the local users database through SQL joins over
 * USUARIO and RESPONSAVELALUNO. Each query links a student to a RESPONSAVELALUNO row in one of two
 * ways: by the student's user code, or, when the student has no user code, by coligada and RA. It
 * then joins back to USUARIO for the guardian's or the student's details. Every method returns
 * null when its query throws, so callers must tell a failure apart from an empty list.
 */
#region Using
using SyviRia.Educonnect.Common;
using SyviRia.Educonnect.Data.Interface;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data;
using System.Collections.Generic;
#endregion
namespace SyviRia.Educonnect.Data
{
    public class MsgResponsaveisAlunosDataAccess : RMSDataAccessBase<IMsgResponsaveisAlunos>, IMsgResponsaveisAlunosDataAccess
    {
        #region Constructors
        /// <summary>
        /// Binds this accessor to the local users database named by the shared constant.
        /// </summary>
        public MsgResponsaveisAlunosDataAccess()
              : base(EduconnectConstants.LocalUsersDataBaseName)
        {
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Finds the guardians of the student with the given RA in the given coligada. RA is bound
        /// as a ? parameter, while the integer coligada is written into the SQL text. DISTINCT
        /// collapses duplicate rows when several links point to the same guardian. Each row carries
        /// the guardian's name, image, user code and TIPORESPONSAVEL.
        /// </summary>
        public List<Model.EntityModel.MsgUsuario> GetResponsaveisAluno(int codColigada, string RA)
        {
            List<Model.EntityModel.MsgUsuario> list;
            try
            {
                list = this.DataBase.
                    Query<Model.EntityModel.MsgUsuario>(
                       $@"SELECT DISTINCT UR.NOME, UR.IMAGEM, UR.CODUSUARIO, RESPONSAVELALUNO.TIPORESPONSAVEL 
                                            FROM USUARIO ua
                                            JOIN RESPONSAVELALUNO
                                              ON ua.RA = ? 
                                                 AND ua.CODCOLIGADA = {codColigada}
                                                 AND (ua.CodUsuario = RESPONSAVELALUNO.CodUsuarioAluno OR
                                                 (ua.CodUsuario IS NULL AND 
                                                  ua.CODCOLIGADA = RESPONSAVELALUNO.CODCOLIGADA AND 
                                                  ua.RA = RESPONSAVELALUNO.RA))
                                            JOIN USUARIO ur
                                              ON ur.CODUSUARIO = RESPONSAVELALUNO.CodUsuarioResponsavel", RA);
            }
            catch (System.Exception)
            {
                // A failed query yields null rather than an empty list.
                list = null;
            }
            return list;
        }
        /// <summary>
        /// Collects the guardians of every student enrolled in any of the given classes. Both
        /// arrays are comma-joined into IN lists, so {1, 2} becomes in (1,2). The two lists are
        /// filtered independently, so a class id is matched under any listed coligada, not only its
        /// own.
        /// </summary>
        public List<Model.EntityModel.MsgUsuario> GetResponsaveisAlunoByTurmaDisc(int[] codColigada, int[] idturmadisc)
        {
            List<Model.EntityModel.MsgUsuario> list;
            try
            {
                list = DataBase.
                    Query<Model.EntityModel.MsgUsuario>(
                        @"SELECT DISTINCT UR.NOME, UR.IMAGEM, UR.CODUSUARIO, RESPONSAVELALUNO.TIPORESPONSAVEL
                                               FROM USUARIO UA
                                               JOIN TURMADISCALUNO TDA
                                                 ON UA.RA = TDA.RA
                                               JOIN RESPONSAVELALUNO
                                                 ON (RESPONSAVELALUNO.CODUSUARIOALUNO = UA.CODUSUARIO OR
                                                 (UA.CODUSUARIO IS NULL AND
                                                  UA.CODCOLIGADA = RESPONSAVELALUNO.CODCOLIGADA AND
                                                  UA.RA = RESPONSAVELALUNO.RA))
                                                AND UA.CODCOLIGADA in (" + string.Join(",", codColigada) + @")
                                              JOIN  USUARIO UR
                                                ON UR.CODUSUARIO = RESPONSAVELALUNO.CODUSUARIORESPONSAVEL
                                               WHERE TDA.IDTURMADISC in (" + string.Join(",", idturmadisc) + ")"
                    );
            }
            catch (System.Exception)
            {
                list = null;
            }
            return list;
        }

        /// <summary>
        /// Returns the students linked to a guardian, with coligada, RA, name, birth date, image
        /// and user code. The guardian code is bound as a parameter. A student without a user code
        /// is matched through coligada and RA instead.
        /// </summary>
        public List<Model.EntityModel.MsgUsuario> GetAlunosDoResponsavel(string codUsuarioResponsavel)
        {
            List<Model.EntityModel.MsgUsuario> list;
            try
            {
                list = this.DataBase.
                    Query<Model.EntityModel.MsgUsuario>(
                        @"SELECT DISTINCT
	                                            USUARIO.CODCOLIGADA,
	                                            USUARIO.RA,
	                                            USUARIO.NOME,
	                                            USUARIO.DATANASCIMENTO,
	                                            USUARIO.IMAGEM,
	                                            USUARIO.CODUSUARIO
                                            FROM RESPONSAVELALUNO
                                            JOIN USUARIO
                                              ON RESPONSAVELALUNO.CODUSUARIOALUNO = USUARIO.CODUSUARIO OR
                                                 (USUARIO.CODUSUARIO IS NULL AND
                                                  USUARIO.CODCOLIGADA = RESPONSAVELALUNO.CODCOLIGADA AND
                                                  USUARIO.RA = RESPONSAVELALUNO.RA)
                                            WHERE RESPONSAVELALUNO.CODUSUARIORESPONSAVEL = ?", codUsuarioResponsavel
                    );
            }
            catch (System.Exception)
            {
                list = null;
            }
            return list;
        }
        #endregion
    }
}
