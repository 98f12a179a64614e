/*
 * Joins a student RA and user code to an IdTurmaDisc within a coligada, with the student's name
 * and photo bytes.
 */
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IMsgAlunoTurmaDisc : IRMSModelBase, IRMSModel
    {
        int CodColigada { get; set; }
        /// <summary>
        /// Declared as int here, while IMsgTurmaAluno declares IdTurmaDisc as a string.
        /// </summary>
        int IdTurmaDisc { get; set; }
        string RA { get; set; }
        string CodUsuario { get; set; }
        string NomeAluno { get; set; }
        byte[] ImagemAluno { get; set; }
    }
}
