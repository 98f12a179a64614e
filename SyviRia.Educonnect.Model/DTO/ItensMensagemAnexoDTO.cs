/*
 * Wraps a list of MensagemAnexoDTO items with a hasNext flag, the shape of a paged result.
 */
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class ItensMensagemAnexoDTO
    {
        public bool hasNext { get; set; }
        public List<MensagemAnexoDTO> items { get; set; }
    }
}
