using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data.Interface;
using System.Collections.Generic;

namespace SyviRia.Educonnect.Data.Interface
{
    /// <summary>
    /// Data Access - Responsáveis dos alunos
    /// </summary>
    public interface IMsgResponsaveisAlunosDataAccess : IRMSDataAccessBase<IMsgResponsaveisAlunos>
    {
        #region Public Methods
        /// <summary>
        /// Retorna os responsáveis de um aluno específico.
        /// </summary>
        List<MsgUsuario> GetResponsaveisAluno(int codColigada, string RA);
        /// <summary>
        /// Retorna os responsáveis dos alunos das turmas.
        /// </summary>
        /// <param name="codColigadas">Código Coligada.</param>
        /// <param name="idturmadisc">Id da Turma.</param>
        List<MsgUsuario> GetResponsaveisAlunoByTurmaDisc(int[] codColigadas, int[] idturmadisc);

        /// <summary>
        /// Data Access para retornar alunos do responsável
        /// </summary>
        /// <param name="codUsuarioResponsavel"></param>
        List<MsgUsuario> GetAlunosDoResponsavel(string codUsuarioResponsavel);
        #endregion Public Methods
    }
}
