/*
 * Extends BaseCloudDTO with company and branch integers, teaching level, name, an update-required
 * flag, route strings for login, logout and password change, a URL and an RM version.
 */
namespace SyviRia.Educonnect.Model.DTO
{
    public class ParametrosDTO : BaseCloudDTO
    {
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string NivelEnsino { get; set; }
        public string Nome { get; set; }
        public bool RequerAtualizacaoApp { get; set; }
        public string RouteLoginEducaMobile { get; set; }
        public string RouteLogoutEducaMobile { get; set; }
        public string UrlEducaMobile { get; set; }
        public string VersaoRM { get; set; }
        public string RouteChangePassword { get; set; }
    }
}
