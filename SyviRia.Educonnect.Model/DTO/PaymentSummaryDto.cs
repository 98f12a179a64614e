/*
 * Summarizes a payment as a nullable net total, a maximum installment count and bank billets, each
 * holding its financial entries; constructors start both lists empty so callers can add without
 * null checks.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class PaymentSummaryDto
    {
        public PaymentSummaryDto()
        {
            bankBilletsList = new List<BankBillet>();
        }

        /// <summary>
        /// Nullable, so an unknown total stays null instead of zero.
        /// </summary>
        public decimal? paymentNetTotalAmount { get; set; }
        public List<BankBillet> bankBilletsList { get; set; }
        public int maxNumberInstallments { get; set; }
    }

    public class BankBillet
    {
        public BankBillet ()
        {
            financialEntriesList = new List<FinancialEntry>();
        }

        public int? companyCode { get; set; }
        public int? bankBilletCode { get; set; }

        public List<FinancialEntry> financialEntriesList { get; set; }
    }

    public class FinancialEntry
    {
        public int? installmentCode { get; set; }
        public int? financialEntryCode { get; set; }
        public decimal? paymentNetAmount { get; set; }


        public string studentCode { get; set; }
        public string serviceTypeCode { get; set; }
        public string serviceTypeDescription { get; set; }

        /// <summary>
        /// JsonIgnore keeps this derived label out of Newtonsoft serialization; studentCode "10"
        /// and description "Fee" give "10 - Fee".
        /// </summary>
        [JsonIgnore]
        public string completeServiceTypeDescription
        {
            get
            {
                return studentCode + " - " + serviceTypeDescription;
            }
        }
    }
}
