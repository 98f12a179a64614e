/*
 * Extends MsgTurmaDisciplina with one extra string, CodProf.
 */
using SyviRia.Educonnect.Model.EntityModel;

namespace SyviRia.Educonnect.Model.DTO
{
    public class MsgTurmaDisciplinaDTO : MsgTurmaDisciplina
    {
        public string CodProf { get; set; }
    }
}
