using SyviRia.Educonnect.Model.EntityModel.Interface;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// Library access flag. It is false unless it is set.
    /// </summary>
    public class BibliotecaPermissoes : IBibliotecaPermissoes
    {
        /// <summary>
        /// Permissão para usuario pesquisar e reservar publicações da biblioteca
        /// </summary>
        public bool IsPesquisarReservar { get; set; }
    }
}
