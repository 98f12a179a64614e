/*
 * Queries classes and subjects from the local users database by joining TURMADISCIPLINA with
 * TURMADISCPROFESSOR, ordered by newest CODPERLET, then class code, then subject. One query
 * returns a teacher's classes together with their teacher link as DTOs. Another returns classes
 * that either have no teacher link or whose link has no RA and belongs to the given teacher,
 * optionally narrowed in memory by managed-class rules. A third lists the classes under a given
 * managed class, using the same teacher rule.
 */
#region Using
using SyviRia.Educonnect.Common;
using SyviRia.Educonnect.Data.Interface;
using SyviRia.Educonnect.Model.DTO;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data;
using System.Collections.Generic;
#endregion
namespace SyviRia.Educonnect.Data
{
    public class MsgTurmaDiscDataAccess :
        RMSDataAccessBase<IMsgTurmaDisciplina>, IMsgTurmaDiscDataAccess
    {
        #region Constructors
        public MsgTurmaDiscDataAccess()
              : base(EduconnectConstants.LocalUsersDataBaseName)
        {
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// The inner join keeps only classes linked to this teacher; the method returns null if the
        /// query throws.
        /// </summary>
        public List<MsgTurmaDisciplinaDTO> GetTurmaDisciplina(string codUsuarioProfessor)
        {
            List<Model.DTO.MsgTurmaDisciplinaDTO> list;
            try
            {
                list = DataBase.Query<MsgTurmaDisciplinaDTO>(
                        @"SELECT DISTINCT
	                                                      TURMADISCIPLINA.*,
                                                        TURMADISCPROFESSOR.*
                                                      FROM TURMADISCIPLINA
                                                      JOIN TURMADISCPROFESSOR
                                                        ON TURMADISCIPLINA.CodColigada = TURMADISCPROFESSOR.CODCOLIGADA AND
                                                           TURMADISCIPLINA.IdTurmaDisc = TURMADISCPROFESSOR.IDTURMADISC
                                                      WHERE TURMADISCPROFESSOR.CODUSUARIOPROFESSOR = ?
                                                      ORDER BY TURMADISCIPLINA.CODPERLET DESC, TURMADISCIPLINA.CODTURMA, TURMADISCIPLINA.DISCIPLINA", codUsuarioProfessor);
            }
            catch (System.Exception)
            {
                list = null;
            }
            return list;
        }
        /// <summary>
        /// Returns null on any failure, whether it comes from the query or from the filtering
        /// below.
        /// </summary>
        public List<MsgTurmaDisciplina> GetTurmaDisciplina(string codUsuarioProfessor, bool filtrarGerencial)
        {
            try
            {
                List<MsgTurmaDisciplina> turmas = new List<MsgTurmaDisciplina>();
                try
                {
                    // The LEFT JOIN keeps two kinds of class: those with no teacher row
                    // (IDTURMADISC IS NULL), and those whose teacher row has no RA and matches the
                    // teacher parameter. DISTINCT over the class columns collapses classes that
                    // match through several rows.
                    turmas = this.DataBase.Query<MsgTurmaDisciplina>(@"SELECT DISTINCT
	              TURMADISCIPLINA.*
              FROM TURMADISCIPLINA
              LEFT JOIN TURMADISCPROFESSOR
                ON TURMADISCIPLINA.CodColigada = TURMADISCPROFESSOR.CODCOLIGADA AND
                   TURMADISCIPLINA.IdTurmaDisc = TURMADISCPROFESSOR.IDTURMADISC
              WHERE ((TURMADISCPROFESSOR.IDTURMADISC IS NULL) OR ((TURMADISCPROFESSOR.RA IS NULL) AND (TURMADISCPROFESSOR.CODUSUARIOPROFESSOR = ?)))
              ORDER BY TURMADISCIPLINA.CODPERLET DESC, TURMADISCIPLINA.CODTURMA, TURMADISCIPLINA.DISCIPLINA", codUsuarioProfessor);
                }
                catch (System.Exception)
                {
                    return null;
                }
                // The three removals run in order over the same list; with filtrarGerencial false,
                // the list is returned as queried.
                if (filtrarGerencial)
                {
                    // Drops classes for which IsTurmaDiscGerencial is false, that point to a
                    // managed class (IdTurmaDiscGerencial > 0) and whose UtilizaTurmaDiscGerencial
                    // equals 1.
                    turmas?.RemoveAll((MsgTurmaDisciplina turma) => !turma.IsTurmaDiscGerencial() && turma.IdTurmaDiscGerencial > 0 && turma.UtilizaTurmaDiscGerencial.Equals(1));
                    // Drops classes for which IsTurmaDiscGerencial is true but
                    // UtilizaTurmaDiscGerencial is 0.
                    turmas?.RemoveAll((MsgTurmaDisciplina turma) => turma.IsTurmaDiscGerencial() && turma.UtilizaTurmaDiscGerencial.Equals(0));
                    // Drops classes for which OrigemResponsavel returns true.
                    turmas?.RemoveAll((MsgTurmaDisciplina turma) => turma.OrigemResponsavel());
                }

                return turmas;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns only the coligada and class id of classes under the given managed class, using
        /// the same teacher rule as the query above. The integers go into the SQL text and the
        /// teacher code is a parameter.
        /// </summary>
        public List<MsgTurmaDisciplina> GetTurmaDiscGerenciadas(int codColigada, int idTurmaDiscGerencial, string codUsuarioProfessor)
        {
            try
            {
                return DataBase.Query<MsgTurmaDisciplina>(
                    $@"
          SELECT 
           TURMADISCIPLINA.CodColigada,
           TURMADISCIPLINA.IdTurmaDisc
          FROM TURMADISCIPLINA
          LEFT JOIN TURMADISCPROFESSOR
            ON TURMADISCIPLINA.CodColigada = TURMADISCPROFESSOR.CODCOLIGADA AND
               TURMADISCIPLINA.IdTurmaDisc = TURMADISCPROFESSOR.IDTURMADISC
          WHERE TURMADISCIPLINA.CODCOLIGADA = {codColigada} AND 
                TURMADISCIPLINA.IDTURMADISCGERENCIAL = {idTurmaDiscGerencial} AND 
                ((TURMADISCPROFESSOR.IDTURMADISC IS NULL) OR ((TURMADISCPROFESSOR.RA IS NULL) AND (TURMADISCPROFESSOR.CODUSUARIOPROFESSOR = ?)))
          ORDER BY TURMADISCIPLINA.CODPERLET DESC, TURMADISCIPLINA.CODTURMA, TURMADISCIPLINA.DISCIPLINA", codUsuarioProfessor);
            }
            catch (System.Exception)
            {
                // Unlike the other methods here, a failure yields an empty list, not null.
                return new List<MsgTurmaDisciplina>();
            }
        }
        #endregion
    }
}
