/*
 * Holds receipt fields: total, payment date and type, card flag and number, transaction,
 * authorization and NSU ids, due date, client, company, CNPJ and installments.
 */
using System;

namespace SyviRia.Educonnect.Model.DTO
{    public class PaymentReceiptDto
    {
        /// <summary>
        /// decimal holds the total in base ten without binary rounding.
        /// </summary>
        public decimal totalAmmount { get; set; }
        public DateTime paymentDateTime { get; set; }
        public string paymentType { get; set; }
        public string cardFlag { get; set; }
        public string cardFlagDescription { get; set; }
        public string transactionID { get; set; }
        public string authorizationCode { get; set; }
        public string nsu { get; set; }
        public DateTime dueDate { get; set; }
        public string cardNumber { get; set; }
        public string clientName { get; set; }
        public string companyName { get; set; }
        public string cnpj { get; set; }
        public int installments { get; set; }
    }
}
