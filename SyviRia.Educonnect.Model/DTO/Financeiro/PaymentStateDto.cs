/*
 * State name and abbreviation plus the CountryAbbreviation of its country; ToString returns
 * StateName, so displaying the object shows the name.
 */
namespace SyviRia.Educonnect.Model.DTO.Financeiro
{
    public class PaymentStateDto
    {
        public string StateName { get; set; }
        public string StateAbbreviation { get; set; }
        public string CountryAbbreviation { get; set; }

        public override string ToString()
        {
            return StateName;
        }
    }
}
