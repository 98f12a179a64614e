/*
 * Declares a record on top of IRMSModelBase, keyed by CodColigada and IdTurmaDisc, with
 * code-and-name pairs such as CodCurso/Curso, CodHabilitacao/Habilitacao, CodTurno/Turno and
 * CodDisc/Disciplina.
 */
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IMsgTurmaDisciplina : IRMSModelBase
    {
        int CodColigada { get; set; }

        int IdTurmaDisc { get; set; }

        int CodFilial { get; set; }

        int CodTipoCurso { get; set; }

        int IdPerlet { get; set; }

        string CodPerlet { get; set; }

        string Filial { get; set; }

        string CodCurso { get; set; }

        string Curso { get; set; }

        string CodHabilitacao { get; set; }

        string Habilitacao { get; set; }

        int CodTurno { get; set; }

        string Turno { get; set; }

        string CodTurma { get; set; }

        string CodDisc { get; set; }

        string Disciplina { get; set; }

        /// <summary>
        /// Encerrado is a string, so its allowed values are set by implementers, not here.
        /// </summary>
        string Encerrado { get; set; }

        /// <summary>
        /// Nullable, so a record may have no CodAgenda.
        /// </summary>
        int? CodAgenda { get; set; }

        string Apresentacao { get; set; }
    }
}
