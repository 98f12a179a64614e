using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// Dados comuns da turma na agenda
    /// </summary>
    public class AgendaTurmaBase : RMSNotifyObject
    {
        /// <summary>
        /// Código da Coligada
        /// </summary>
        public int CodColigada { get; set; }

        /// <summary>
        /// Código da Filial
        /// </summary>
        public int CodFilial { get; set; }

        /// <summary>
        /// Id da turma disciplina
        /// </summary>
        public int IdTurmaDisc { get; set; }

        /// <summary>
        /// Código da agenda
        /// </summary>
        public int CodAgenda { get; set; }

        /// <summary>
        /// Código do tipo de curso
        /// </summary>
        public int CodTipoCurso { get; set; }

        /// <summary>
        /// Período letivo
        /// </summary>
        public string PeriodoLetivo { get; set; }

        /// <summary>
        /// Disciplina
        /// </summary>
        public string Disciplina { get; set; }

        /// <summary>
        /// Indica se a disciplina é exibida
        /// </summary>
        public bool IsVisibleDisciplina { get; set; }

        /// <summary>
        /// Código do professor
        /// </summary>
        public string CodProf { get; set; }

        /// <summary>
        /// Nome da agenda
        /// </summary>
        public string NomeAgenda { get; set; }
    }
}
