/*
 * Extends MsgTurmaDiscProfessor with display data: teacher name and image bytes, class, discipline
 * and term codes, discipline name and student name.
 */
using SyviRia.Educonnect.Model.EntityModel;
namespace SyviRia.Educonnect.Model.DTO
{
    public class MsgTurmaDiscProfessorDTO : MsgTurmaDiscProfessor
    {
        public string NomeProfessor { get; set; }
        public byte[] ImagemProfessor { get; set; }
        public string CodTurma { get; set; }
        public string CodDisc { get; set; }
        public string Disciplina { get; set; }
        public string CodPerlet { get; set; }
        public string NomeAluno { get; set; }
    }
}
