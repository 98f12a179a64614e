using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    /// <summary>
    /// Classes com acesso a API para obter as permissoes de um menu
    /// </summary>
    public class PermissaoMenuDTO
    {
        /// <summary>
        /// Page of menu items with their permissions.
        /// </summary>
        public bool hasNext { get; set; }
        public List<PermissaoMenuItemDTO> menuItems { get; set; }
    }

    /// <summary>
    /// Item de menu com sua permissão
    /// </summary>
    public class PermissaoMenuItemDTO
    {
        public string id { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public string custom { get; set; }
    }
}
