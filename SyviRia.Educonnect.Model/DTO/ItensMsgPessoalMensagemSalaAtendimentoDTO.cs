/*
 * Wraps MsgPessoalMensagemSalaAtendimentoDTO items with a hasNext flag; items starts null, so
 * check it before iterating.
 */
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class ItensMsgPessoalMensagemSalaAtendimentoDTO
    {
        public bool hasNext { get; set; }
        public List<MsgPessoalMensagemSalaAtendimentoDTO> items { get; set; }
    }
}
