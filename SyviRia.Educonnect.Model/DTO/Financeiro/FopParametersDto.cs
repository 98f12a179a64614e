/*
 * Two string masks, one for phone numbers and one for postal codes.
 */
namespace SyviRia.Educonnect.Model.DTO.Financeiro
{
    public class FopParametersDto
    {
        public string phoneMask { get; set; }
        public string postalCodeMask { get; set; }
    }
}
