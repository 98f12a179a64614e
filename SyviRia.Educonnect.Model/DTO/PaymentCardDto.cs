using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    /// <summary>
    /// Card payment request covering the billets, amount, card data, payer data and the gateway
    /// results.
    /// </summary>
    public class PaymentCardDto
    {
        public List<BankBilletDto> BankBilletList { get; set; }
        /// <summary>
        /// Amount is carried as a string, not as a number.
        /// </summary>
        public string Amount { get; set; }
        public int? Installments { get; set; }
        public string PaymentType { get; set; }
        public string CardNumber { get; set; }
        public string CardHolderName { get; set; }
        public string ExpirationMonth { get; set; }
        public string ExpirationYear { get; set; }
        /// <summary>
        /// Holds card data in clear text fields.
        /// </summary>
        public string SecurityCode { get; set; }
        public string CardFlag { get; set; }
        public int? DigitalWalletCode { get; set; } // Id da carteira digital em caso de pagamento via cartão de crédito ou débito.
        public string CardToken { get; set; }		// Utilizado para pagamentos utilizando cartões salvos
        public bool? SaveCard { get; set; }			// Especifica se o cartão utilizado no pagamento deve ser salvo

        #region Informações Pagador
        public string FirstNameHolder { get; set; }
        public string LastNameHolder { get; set; }
        public string EmailHolder { get; set; }
        public string PhoneHolder { get; set; }
        public string DddPhoneHolder { get; set; }
        public string CpfHolder { get; set; }
        public string AddressHolder { get; set; }
        public string AddressNumberHolder { get; set; }
        public string AddresComplementHolder { get; set; }
        public string ZipCodeHolder { get; set; }
        public string NeighbourhoodHolder { get; set; }
        public string CityHolder { get; set; }
        public string StateHolder { get; set; }
        public string CountryHolder { get; set; }
        public string ProductDescription { get; set; }
        #endregion

        #region Informações para análise de Fraude
        public string SessionCode { get; set; }
        public string IpAddress { get; set; }
        /// <summary>
        /// Left untyped, so whatever object is assigned gets serialised as is.
        /// </summary>
        public object AntifraudFields { get; set; }
        #endregion

        public string ReferenceId { get; set; }
        public int TransactionCode { get; set; } // TransactionCode: Código da transação no Educacional
        public string TransactionMode { get; set; } // TransactionMode: Modo de transação do gateway de cartão
        public string TID { get; set; } // TID: ID da transação do gateway de cartão
        public string Payload { get; set; }
        public string AuthenticationTransactionId { get; set; }
        public string NSU { get; set; }
        public string AuthorizationCode { get; set; }
    }
}
