namespace SyviRia.Educonnect.Model.DTO
{
    /// <summary>
    /// Inherits every UsuarioDTO field, so a social login request also carries the institution and
    /// user keys.
    /// </summary>
    public class SocialLoginDTO : UsuarioDTO
    {
        /// <summary>
        /// Usado caso a url do AZURE não fosse a última atualizada.
        /// Os apps enviam esta informação para o cloud para efetuar a troca caso necessário.
        /// </summary>
        public string ChangedEducaMobileURL { get; set; }
        /// <summary>
        /// Identificador único da aplicação informado pelo Facebook ou Google para consulta dos dados da conta logada
        /// </summary>
        public string OAuthAppId { get; set; }
        /// <summary>
        /// Key utilizada pelo GARMEREL a partir do Firebase para envio de notificação
        /// </summary>
        public string OAuthAppIdRM { get; set; }
        /// <summary>
        /// Identificador pessoal para consulta no Facebook ou Google
        /// </summary>
        public string OAuthUserId { get; set; }
        /// <summary>
        /// Primeiro nome do usuário informado pela rede social da conta logada
        /// </summary>
        public string OAuthUserFirstName { get; set; }
        /// <summary>
        /// Access Token (Google) informado pela rede social da conta logada.
        /// </summary>
        public string OAuthAccessToken { get; set; }
        /// <summary>
        /// Expires in (Google) informado pela rede social da conta logada.
        /// </summary>
        public double OAuthExpiresIn { get; set; }
        /// <summary>
        /// Refresh Token (Google) informado pela rede social da conta logada.
        /// </summary>
        public string OAuthRefreshToken { get; set; }
        /// <summary>
        /// Token Type (Google) informado pela rede social da conta logada.
        /// </summary>
        public string OAuthTokenType { get; set; }
        /// <summary>
        /// Identificador da rede social para consulta posterior
        /// </summary>
        public int OAuthType { get; set; }
        /// <summary>
        /// Identificador da origem do login (Site/App)
        /// </summary>
        public int OrigemRequest { get; set; }
    }
}
