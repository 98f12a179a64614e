/*
 * Library units with nullable company, branch and unit codes and a description;
 * ItensUnidadeBibliotecaDTO wraps a page of them with a hasNext flag.
 */
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class ItensUnidadeBibliotecaDTO
    {
        public bool hasNext { get; set; }
        public List<UnidadeBibliotecaDTO> items { get; set; }
    }
    public class UnidadeBibliotecaDTO
    {
        public string InternalId { get; set; }
        public int? CompanyCode { get; set; }
        public int? BranchCode { get; set; }
        public int? LibraryUnitCode { get; set; }
        public string LibraryUnitDescription { get; set; }
    }
}
