/*
 * Declares payment enums: card brands with Nenhum as zero, payment forms, page purposes, and
 * platform transaction modes.
 */
namespace SyviRia.Educonnect.Views.Page.Financeiro
{
    public enum CardFlagEnum
    {
        Nenhum,
        Visa,
        Master,
        ELO,
        Dinners,
        AmericanExpress,
        Aura,
        JCB,
        Discover,
        Hipercard,
        Credz
    }
    public enum FinFormaPagtoCartaoEnum
    {
        Credito,
        Debito,
        PIX
    }
    public enum FuncaoPaginaDadosCartaoEnum
    {
        Pagamento,
        InclusaoCartao,
        GerenciamentoCarteira
    }
    public enum TransactionModeEnum
    {
        /// <summary>
        /// Values are explicit and start at 2; no member is 0.
        /// </summary>
        Android =2,
        IOS =3
    }
}
