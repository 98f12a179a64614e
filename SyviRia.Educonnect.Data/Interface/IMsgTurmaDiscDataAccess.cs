using SyviRia.Educonnect.Common;
using SyviRia.Educonnect.Model.DTO;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data.Interface;
using System.Collections.Generic;

namespace SyviRia.Educonnect.Data.Interface
{
    /// <summary>
    /// Data Access - Turmas e disciplinas
    /// </summary>
    public interface IMsgTurmaDiscDataAccess :  IRMSDataAccessBase<IMsgTurmaDisciplina>
    {
        #region Public Methods
        /// <summary>
        /// Método para retornar todas as turmas vinculadas ao professor e retorna uma lista de MsgTurmaDisciplinaDTO
        /// </summary>
        /// <param name="codUsuarioProfessor"></param>
        List<MsgTurmaDisciplinaDTO> GetTurmaDisciplina(string codUsuarioProfessor);
        /// <summary>
        /// Método para retornar todas as turmas vinculadas ao professor ou apenas as turmas gerenciais
        /// retorna uma lista de MsgTurmaDisciplina
        /// </summary>
        /// <param name="codUsuarioProfessor"></param>
        /// <param name="filtrarGerencial"></param>
        List<MsgTurmaDisciplina> GetTurmaDisciplina(string codUsuarioProfessor, bool filtrarGerencial);
        /// <summary>
        /// Returns the class disciplines grouped under one managing class that the teacher may see.
        /// It returns an empty list, not null, on failure.
        /// </summary>
        List<MsgTurmaDisciplina> GetTurmaDiscGerenciadas(int codColigada, int idTurmaDiscGerencial, string codUsuarioProfessor);
        #endregion Public Methods
    }
}
