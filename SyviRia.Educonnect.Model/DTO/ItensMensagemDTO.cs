/*
 * Wraps a list of MensagemDTO items with a hasNext flag, the shape of a paged result.
 */
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class ItensMensagemDTO
    {
        public bool hasNext { get; set; }
        public List<MensagemDTO> items { get; set; }
    }
}
