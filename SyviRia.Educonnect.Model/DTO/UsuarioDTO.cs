using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    /// <summary>
    /// Session user shared across services. Most members are virtual so that subclasses can
    /// override them.
    /// </summary>
    public class UsuarioDTO
    {
        private bool _aPICloud = false;

        public virtual string CodInstituicao { get; set; }
        public virtual int CodColigada { get; set; }
        public virtual int CodFilial { get; set; }
        public virtual string NivelEnsino { get; set; }
        public virtual string CodUsuario { get; set; }
        public virtual string CodUsuarioInformado { get; set; }
        public virtual string NomeUsuario { get; set; }
        public virtual string Senha { get; set; }
        public virtual byte[] ImagemUsuario { get; set; }
        public virtual int TipoUsuario { get; set; }
        public virtual string CodUsuarioResponsavel { get; set; }
        public virtual string CodDispostivo { get; set; }
        public virtual string Token { get; set; }
        public virtual string UrlEducaMobile { get; set; }
        public virtual string TitleApp { get; set; }
        public virtual string TitleColor { get; set; }
        public virtual string UrlReturn { get; set; }
        public virtual string CodDepentente { get; set; }
        public virtual string ChaveTrocaURL { get; set; }
        public virtual string DadosAcademicos { get; set; }
        /// <summary>
        /// Unlike its neighbours, this member is not virtual, so subclasses cannot override it.
        /// </summary>
        public List<ContextoAlunoDTO> ContextosAluno { get; set; }
        /// <summary>
        /// Created on construction so the APICloud setter can write UsarTokenJwt without a null
        /// check. If it is set to null, that setter throws.
        /// </summary>
        public virtual TokenJwtDTO TokenJwt { get; set; } = new TokenJwtDTO();
        public virtual string TokenRM { get; set; }
        public virtual List<EduContextUserDTO> ContextosPermitidos { get; set; }
        public virtual string TipoUsuarioMsgPessoal { get; set; }
        /// <summary>
        /// Necessário para informar se o LOGIN em questão é via API Azure (APIMobile)
        /// Passar SEMPRE falso no LOGOFF
        /// Utilizado para controle de ReLogin se necessário, pois alguns dados mudaram de CLOUD para Azure
        /// E a base pode estar local no Cliente
        /// </summary>
        public virtual bool APICloud 
        {
            get { return _aPICloud; } 
            set 
            {
                // Se for Azure, seta o token jwt para false pois vai usar o ThisUser.Token dos serviços antigos
                _aPICloud = value;
                // Setting the flag to true always turns the JWT off. Setting it to false leaves
                // UsarTokenJwt unchanged, so code that needs the JWT again must turn it back on
                // itself.
                if (_aPICloud)
                {
                    TokenJwt.UsarTokenJwt = false;
                }
            } 
        }
        public virtual string RA { get; set; }
		public string ServiceCache { get; set; }
    }
}
