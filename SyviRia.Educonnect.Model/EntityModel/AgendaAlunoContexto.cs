using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// Aluno com seus contextos de turma
    /// </summary>
    public class AgendaAlunoContexto : AgendaAlunoBase
    {
        /// <summary>
        /// Lista de contextos de turma do aluno
        /// </summary>
        public List<AgendaTurmaAluno> Contexto { get; set; }
    }
}
