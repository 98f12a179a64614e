using SyviRia.Educonnect.Common;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data.Interface;
using System.Collections.Generic;

namespace SyviRia.Educonnect.Data.Interface
{
    /// <summary>
    /// Data Access - Alunos das turmas
    /// </summary>
    public interface IMsgTurmaAlunoDataAccess : IRMSDataAccessBase<IMsgTurmaAluno>
    {
        #region Public Methods
        /// <summary>
        /// Retorna os alunos de uma turma específica.
        /// </summary>
        /// <param name="codColigada">Código Coligada.</param>
        /// <param name="idTurmaDisc">Id da Turma.</param>
        List<MsgUsuario> GetAlunosPorTurma(int codColigada, int idTurmaDisc);

        /// <summary>
        /// Retorna os alunos das turmas informadas.
        /// </summary>
        /// <param name="codColigadas">Código Coligada.</param>
        /// <param name="idTurmaDiscs">Id da Turma.</param>
        List<MsgUsuario> GetAlunosPorTurma(int[] codColigadas, int[] idTurmaDiscs);
        /// <summary>
        /// Método para pegar as disciplinas das turmas onde tem codigo de agenda que o aluno esta cadastrado
        /// </summary>
        /// <param name="codColigada"></param>
        /// <param name="RA"></param>
        List<MsgTurmaDisciplina> GetTurmaDisciplinaAgendaInfantil(int codColigada, string RA);
        #endregion Public Methods
    }
}
