/*
 * Wraps ParametrosDTO items with a hasNext flag; items starts null until assigned.
 */
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class ItensParametrosDTO
    {
        public bool hasNext { get; set; }
        public List<ParametrosDTO> items { get; set; }
    }
}
