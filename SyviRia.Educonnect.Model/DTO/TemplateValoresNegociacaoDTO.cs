/*
 * Template values for a deal: company, template code, installment count, a mandatory payment
 * method code, optional report codes and a list of PaymentMethodDto, each holding only a code.
 */
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class TemplateValoresNegociacaoDTO
    {
        public int CompanyCode { get; set; }
        public int DealTemplateCode { get; set; }
        public int NumberInstallments { get; set; }
        /// <summary>
        /// MandatoryPaymentMethod is a plain int, so an omitted value reads as 0.
        /// </summary>
        public int MandatoryPaymentMethod { get; set; }
        public int? CompanyCodeReportNegotiation { get; set; }
        public int? ReportNegotiationCode { get; set; }
        public int? CompanyCodeReportAccepted { get; set; }
        public int? ReportAcceptedCode { get; set; }
        public List<PaymentMethodDto> PaymentMethodList { get; set; }
    }

    public class PaymentMethodDto
    {
        public int PaymentMethodCode { get; set; }
    }
}
