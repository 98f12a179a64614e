using SyviRia.Educonnect.Model.EntityModel.Interface;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// Digital ID access flag. It is false unless it is set.
    /// </summary>
    public class CarteirinhaDigitalPermissoes : ICarteirinhaDigitalPermissoes
    {
        /// <summary>
        /// Indica se o usuário tem permissão para o acesso
        /// </summary>
        public bool PermiteAcesso { get; set; }
    }
}
