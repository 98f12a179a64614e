/*
 * Wraps MsgPessoalSalaAtendimentoDTO items with a hasNext flag; the list starts null until
 * assigned.
 */
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class ItensMsgPessoalSalaAtendimentoDTO
    {
        public bool hasNext { get; set; }
        public List<MsgPessoalSalaAtendimentoDTO> items { get; set; }
    }
}
