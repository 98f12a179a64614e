/*
 * Extends RMSTokenJwtDTO with UsarTokenJwt, which UsuarioDTO.APICloud clears when set to true.
 */
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.DTO
{
    public class TokenJwtDTO : RMSTokenJwtDTO
    {
        public bool UsarTokenJwt { get; set; }
    }
}
