using SyviRia.Educonnect.Model.EntityModel.Interface;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// Class check-in access flag. It is false unless it is set.
    /// </summary>
    public class CheckInAulaPermissoes : ICheckInAulaPermissoes
    {
        /// <summary>
        /// Indica se o usuário tem permissão para o acesso
        /// </summary>
        public bool PermiteAcesso { get; set; }
    }
}
