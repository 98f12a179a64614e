/*
 * A payment-link result with billets, amount, channel, transaction code, expiry, link, QR code
 * data, status, nsu and message.
 */
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO.Financeiro
{
    public class PaymentLinkDto
    {
        public List<BankBilletDto> BankBilletList { get; set; }
        /// <summary>
        /// Amount and TransactionCode are nullable, so an omitted value stays null rather than
        /// zero.
        /// </summary>
        public decimal? Amount { get; set; }
        public int PaymentChannel { get; set; }
        public string returnCode { get; set; }
        public int? TransactionCode { get; set; }
        /// <summary>
        /// ExpiresAt stays a string and is never parsed into a date here.
        /// </summary>
        public string ExpiresAt { get; set; }
        public string Link { get; set; }
        public string QrCode { get; set; }
        public string QrCodeText { get; set; }
        public string Status { get; set; }
        public string nsu { get; set; }
        public string message { get; set; }
    }
}
