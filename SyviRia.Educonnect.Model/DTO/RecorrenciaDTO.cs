/*
 * Groups a company, bank billet and digital wallet code, all nullable, with a UserCode string.
 */
namespace SyviRia.Educonnect.Model.DTO
{
    public class RecorrenciaDTO
    {
        public int? CompanyCode { get; set; }
        public int? BankBilletCode { get; set; }
        public int? DigitalWalletCode { get; set; }
        public string UserCode { get; set; }
    }
}
