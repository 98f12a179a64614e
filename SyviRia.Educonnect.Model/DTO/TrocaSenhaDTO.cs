/*
 * Adds a NovaSenha string to everything SocialLoginDTO and UsuarioDTO carry.
 */
namespace SyviRia.Educonnect.Model.DTO
{
    public class TrocaSenhaDTO : SocialLoginDTO
    {
        public string NovaSenha { get; set; }
    }
}
