/*
 * Three cached strings, GUIDLoginLoja, MenuPermitido and ListaBanner, held as-is with no parsing.
 */
namespace SyviRia.Educonnect.Model.DTO
{
    public class ServiceCacheDTO
    {
        public string GUIDLoginLoja { get; set; }
        public string MenuPermitido { get; set; }
        public string ListaBanner { get; set; }
    }
}
