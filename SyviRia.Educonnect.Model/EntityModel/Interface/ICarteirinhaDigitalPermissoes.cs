/*
 * Holds a single PermiteAcesso flag, the same shape as ICheckInAulaPermissoes.
 */
namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface ICarteirinhaDigitalPermissoes
    {
        bool PermiteAcesso { get; set; }
    }
}
