/*
 * Wraps MsgPessoalContextoAlunoDTO items with a hasNext flag; items stays null until assigned.
 */
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class ItensMsgPessoalContextoAlunoDTO
    {
        public bool hasNext { get; set; }
        public List<MsgPessoalContextoAlunoDTO> items { get; set; }
    }
}
