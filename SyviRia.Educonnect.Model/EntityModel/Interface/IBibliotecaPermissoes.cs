/*
 * Holds one flag, IsPesquisarReservar, for the Biblioteca feature.
 */
namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IBibliotecaPermissoes
    {
        bool IsPesquisarReservar { get; set; }
    }
}
