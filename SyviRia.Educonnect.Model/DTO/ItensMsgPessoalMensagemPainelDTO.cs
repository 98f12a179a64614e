/*
 * Wraps MsgPessoalMensagemPainelDTO items with a hasNext flag; items stays null until assigned.
 */
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class ItensMsgPessoalMensagemPainelDTO
    {
        public bool hasNext { get; set; }
        public List<MsgPessoalMensagemPainelDTO> items { get; set; }
    }
}
