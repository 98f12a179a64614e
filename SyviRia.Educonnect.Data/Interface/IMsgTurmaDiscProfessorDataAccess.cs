using SyviRia.Educonnect.Common;
using SyviRia.Educonnect.Model.DTO;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data.Interface;
using System.Collections.Generic;

namespace SyviRia.Educonnect.Data.Interface
{
    /// <summary>
    /// Data Access - Professores das turmas e disciplinas
    /// </summary>
    public interface IMsgTurmaDiscProfessorDataAccess : IRMSDataAccessBase<IMsgTurmaDiscProfessor>
    {
        #region Public Methods
        /// <summary>
        /// Método para retornar todas as turmas e disciplinas com seus professores
        /// e retorna uma lista de MsgTurmaDiscProfessorDTO
        /// </summary>
        List<MsgTurmaDiscProfessorDTO> GetTurmaDiscProfessor();
        /// <summary>
        /// True when any teacher assignment is stored locally, false on any failure.
        /// </summary>
        bool IsTurmaDiscProfessor();
        #endregion Public Methods
    }
}
