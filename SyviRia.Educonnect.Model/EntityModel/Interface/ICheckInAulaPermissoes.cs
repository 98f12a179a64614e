/*
 * Holds a single PermiteAcesso flag, the same shape as ICarteirinhaDigitalPermissoes.
 */
namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface ICheckInAulaPermissoes
    {
        bool PermiteAcesso { get; set; }
    }
}
