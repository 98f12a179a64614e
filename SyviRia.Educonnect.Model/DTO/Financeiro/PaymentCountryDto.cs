/*
 * Country name and abbreviation; ToString returns CountryName, so displaying the object shows the
 * name.
 */
namespace SyviRia.Educonnect.Model.DTO.Financeiro
{
    public class PaymentCountryDto
    {
        public string CountryName { get; set; }
        public string CountryAbbreviation { get; set; }

        public override string ToString()
        {
            return CountryName;
        }
    }
}
