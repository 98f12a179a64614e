using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// Contexto de Agenda da Turma e Aluno
    /// </summary>
    public class AgendaTurmaAluno : AgendaTurmaBase
    {
        #region AgendaTurmaAluno Properties

        /// <summary>
        /// RA
        /// </summary>
        public string RA { get; set; }

	    #endregion AgendaTurmaAluno Properties

	}
}
