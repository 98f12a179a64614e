/*
 * Carries a deal simulation: company, branch, template, date and installment count, an optional
 * payment method, two billet lists, report codes with ReportHTML, and DealInstallments, where each
 * Dealinstallment groups the items for one installment count.
 */
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class SimulacaoNegociacaoDTO
    {
        public int CompanyCode { get; set; }
        public int BranchCode { get; set; }
        public int? LevelEducationCode { get; set; }
        public string SystemCode { get; set; }
        public int DealTemplateCode { get; set; }
        public System.DateTime DealDate { get; set; }
        public int NumberInstallments { get; set; }
        public int? PaymentMethodCode { get; set; }
        public List<BankBilletDto> BankBilletList { get; set; }
        /// <summary>
        /// DealInstallments is an array while the billet lists are List&lt;T&gt;, so it can't be
        /// appended to in place.
        /// </summary>
        public Dealinstallment[] DealInstallments { get; set; }
        public int? CompanyCodeReportNegotiation { get; set; }
        public int? ReportNegotiationCode { get; set; }
        public string ReportHTML { get; set; }
        public List<BankBilletDto> BankBilletGeneratedList { get; set; }
        public bool HasInterest { get; set; }
    }

    public class Dealinstallment
    {
        public int NumberInstallments { get; set; }
        public List<DealInstallmentItem> InstallmentsList { get; set; }
    }

    public class DealInstallmentItem
    {
        public int installmentCode { get; set; }
        /// <summary>
        /// installmentAmount is a float, keeping only about seven significant digits, unlike the
        /// decimal Amount in PaymentLinkDto.
        /// </summary>
        public float installmentAmount { get; set; }
    }
}
