/*
 * Carries a ServiceRoom list of MsgPessoalExcluirConversaSalaAtendimentoDTO entries and, unlike
 * its sibling wrappers, has no hasNext flag.
 */
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class ItensMsgPessoalExcluirConversaSalaAtendimentoDTO
    {
        public List<MsgPessoalExcluirConversaSalaAtendimentoDTO> ServiceRoom { get; set; }
    }
}
