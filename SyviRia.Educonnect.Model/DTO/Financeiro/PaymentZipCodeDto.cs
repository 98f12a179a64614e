/*
 * Address parts for a zip code, street, neighbourhood, city and state, all strings with no
 * validation.
 */
namespace SyviRia.Educonnect.Model.DTO.Financeiro
{
    public class PaymentZipCodeDto
    {
        public string ZipCode { get; set; }
        public string Address { get; set; }
        public string Neighbourhood { get; set; }
        public string City { get; set; }
        public string State { get; set; }
    }
}
