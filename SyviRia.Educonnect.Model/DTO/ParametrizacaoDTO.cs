/*
 * Wraps the Educacional settings group, a set of boolean switches plus a service alias, frame URL
 * and message text.
 */
namespace SyviRia.Educonnect.Model.DTO
{
    /// <summary>
    /// Propriedades da entidade parametrização dentro da API.
    /// </summary>
    public class ParametrizacaoDTO
    {
        /// <summary>
        /// Null until assigned; check it before reading the switches through it.
        /// </summary>
        public ParametrizacaoEducacionalDTO Educacional { get; set; }
    }

    /// <summary>
    /// Propriedades da entidade parametrização dentro da API.
    /// </summary>
    public class ParametrizacaoEducacionalDTO 
    {
        /// <summary>
        /// Bool switches default to false, so any flag left unset reads as disabled.
        /// </summary>
        public bool PermiteAlterarSenha { get; set; }
        public bool HabilitarFinanceiroEduConnect { get; set; }
        public bool HabilitarTokenFlexivel { get; set; }
        public bool PermitePagamentoAutomatico { get; set; }
        public bool PaymentsAmbienteProducao { get; set; }
        public bool VerificarPermissaoPayExtratoFinanceiro { get; set; }
        public string ServiceAlias { get; set; }
        public string UrlFrameHTML { get; set; }
        public string MensagemBoletoEnviadoCobrancaTerceirizada { get; set; }
        public bool UtilizaReconhecimentoFacial { get; set; }
    }
}
