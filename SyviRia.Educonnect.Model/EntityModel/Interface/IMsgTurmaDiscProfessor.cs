/*
 * Declares a record, on top of IRMSModelBase, keyed by CodColigada and IdTurmaDisc, that also
 * carries user, professor and Ra values.
 */
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IMsgTurmaDiscProfessor : IRMSModelBase
    {
        int CodColigada { get; set; }

        int IdTurmaDisc { get; set; }
        string CodUsuarioProfessor { get; set; }

        /// <summary>
        /// EmCurso is an int, not a bool.
        /// </summary>
        int EmCurso { get; set; }
        string Ra { get; set; }

        string CodProf { get; set; }
    }
}
