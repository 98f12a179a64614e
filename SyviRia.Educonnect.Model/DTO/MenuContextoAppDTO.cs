/*
 * Pairs a context of a Guid and three integer codes with a list of MenuApp entries, each an
 * IdMenu, an Ativo flag and BR and US strings.
 */
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class MenuContextoAppDTO
    {
        public string Guid { get; set; }

        public int CodColigada { get; set; }

        public int CodFilial { get; set; }

        public int CodTipoCurso { get; set; }

        /// <summary>
        /// Starts as an empty list, so it is not null unless reassigned.
        /// </summary>
        public List<MenuApp> MenuApp { get; set; } = new List<MenuApp>();
    }

    public class MenuApp
    {
        public int IdMenu { get; set; }
        public bool Ativo { get; set; }

        public string BR { get; set; }
        public string US { get; set; }
    }
}
