/*
 * Wraps PublicacaoBibliotecaDTO items with a hasNext flag; items is null until assigned.
 */
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class ItensPublicacaoBibliotecaDTO
    {
        public bool hasNext { get; set; }
        public List<PublicacaoBibliotecaDTO> items { get; set; }
    }
}
