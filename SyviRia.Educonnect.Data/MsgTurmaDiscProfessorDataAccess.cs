/*
 * Reads teacher assignments from the local users database. One query joins each TURMADISCPROFESSOR
 * row to the teacher's user, the class record and the student user found by coligada and RA,
 * producing DTOs with names, images and class details. The other reports whether the table holds
 * any row. On failure they return null and false respectively.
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
    public class MsgTurmaDiscProfessorDataAccess :
        RMSDataAccessBase<IMsgTurmaDiscProfessor>, IMsgTurmaDiscProfessorDataAccess
    {
        #region Constructors
        public MsgTurmaDiscProfessorDataAccess()
              : base(EduconnectConstants.LocalUsersDataBaseName)
        {
        }
        /// <summary>
        /// All joins are inner, so a teacher row whose Ra is null or matches no user is left out.
        /// Rows are ordered by EmCurso, then student name, teacher name, subject and class code.
        /// </summary>
        public List<MsgTurmaDiscProfessorDTO> GetTurmaDiscProfessor()
        {
            List<Model.DTO.MsgTurmaDiscProfessorDTO> list;
            try
            {
                list = DataBase.Query<MsgTurmaDiscProfessorDTO>(
        @"
        SELECT 
         TURMADISCPROFESSOR.CodColigada,
         TURMADISCPROFESSOR.IdTurmaDisc,
         TURMADISCPROFESSOR.CodUsuarioProfessor,
         TURMADISCPROFESSOR.EmCurso,
         TURMADISCPROFESSOR.Ra,
         PROFESSOR.Nome NomeProfessor,
         PROFESSOR.Imagem ImagemProfessor,
         TURMADISCIPLINA.CodTurma,
         TURMADISCIPLINA.CodDisc,
         TURMADISCIPLINA.Disciplina,
         TURMADISCIPLINA.CodPerlet,
         TURMADISCPROFESSOR.Ra,
         ALUNO.NOME NomeAluno
        FROM TURMADISCPROFESSOR
        JOIN USUARIO PROFESSOR
          ON TURMADISCPROFESSOR.CodUsuarioProfessor = PROFESSOR.CodUsuario
        JOIN TURMADISCIPLINA
          ON TURMADISCPROFESSOR.CodColigada = TURMADISCIPLINA.CodColigada and
             TURMADISCPROFESSOR.IdTurmaDisc = TURMADISCIPLINA.IdTurmaDisc
        JOIN USUARIO ALUNO
          ON TURMADISCPROFESSOR.CodColigada = ALUNO.CodColigada and
             TURMADISCPROFESSOR.Ra = ALUNO.Ra
        ORDER BY TURMADISCPROFESSOR.EmCurso, ALUNO.NOME, PROFESSOR.Nome, TURMADISCIPLINA.Disciplina, TURMADISCIPLINA.CodTurma ");
            }
            catch (System.Exception)
            {
                list = null;
            }
            return list;
        }
        /// <summary>
        /// Loads every row and checks the count: any row gives true, while an empty table or a
        /// failing query gives false.
        /// </summary>
        public bool IsTurmaDiscProfessor()
        {
            try
            {
                List<MsgTurmaDiscProfessor> list = DataBase.Query<MsgTurmaDiscProfessor>("SELECT * FROM TURMADISCPROFESSOR ");
                return list != null && list.Count > 0;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
