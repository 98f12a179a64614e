/*
 * Describes one recurring card payment for a contract and builds a HeaderText from the
 * RMSTranslator entry for SEduContrato, the contract code and the term description.
 */
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.DTO
{
    public class PaymentRecurringDto : RMSModelBase
    {
        /// <summary>
        /// Recomputed on each read: translator text "L", ContractCode "C1" and term "T1" give "L C1
        /// - T1"; null parts join as empty text.
        /// </summary>
        public string HeaderText { get { return RMSTranslator.Instance["SEduContrato"] + " " + ContractCode + " - " + TermCodeDescription; } }
        public int? CompanyCode { get; set; }
        public int? BankBilletCode { get; set; }
        public int? DigitalWalletCode { get; set; }
        public string ContractCode { get; set; }
        public string TermCodeDescription { get; set; }
        public string StudentName { get; set; }
        public string CourseName { get; set; }
        public int? CardFlag { get; set; }
        public string CardNumber { get; set; }
        public int? RecurrenceCode { get; set; }
        public string UserCode { get; set; }
    }
}
