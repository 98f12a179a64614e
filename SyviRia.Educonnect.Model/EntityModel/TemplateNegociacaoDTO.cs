/*
 * Groups company, system, origin amount, branch and service codes with a list of DealTemplateDto
 * entries, each flagging which deal terms may change and giving an installment count.
 */
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// Dados para obter os templates de negociação
    /// </summary>
    public class TemplateNegociacaoDTO
    {
        public int CompanyCode { get; set; }
        public string SystemCode { get; set; }
        public decimal FinancialEntryAmoutOrigin { get; set; }
        public List<int> SpecializationBranchCodes { get; set; }
        public List<DealTemplateDto> DealTemplatesList { get; set; }
        /// <summary>
        /// Starts as an empty list, unlike the other two lists, which stay null until assigned.
        /// </summary>
        public List<string> ServiceCodes { get; set; } = new List<string>();
    }

    /// <summary>
    /// Template de negociação
    /// </summary>
    public class DealTemplateDto
    {
        public int DealTemplateCode { get; set; }
        public string DealDescription { get; set; }
        public bool AllowsChangeDiscount { get; set; }
        public bool AllowsChangeIncrease { get; set; }
        public bool AllowsChangeInterest { get; set; }
        public bool AllowsChangeNumberInstallments { get; set; }
        public bool UseFutureInterest { get; set; }
        public int NumberOfInstallments { get; set; }
    }
}
