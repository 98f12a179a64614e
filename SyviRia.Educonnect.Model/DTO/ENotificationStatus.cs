/*
 * Notification targeting modes; NotificaTodos = 0 is what an unset field holds.
 */
namespace SyviRia.Educonnect.Model.DTO
{
    public enum ENotificationStatus
    {
        NotificaTodos = 0,
        NotificaUsuarioLogado = 1,
        NotificaUsuariosDeslogados = 2
    }
}
