/*
 * Extends BaseCloudDTO with two string fields, CodInstituicao and Anexo.
 */
namespace SyviRia.Educonnect.Model.DTO
{
    public class MensagemAnexoDTO : BaseCloudDTO
    {
        public string CodInstituicao { get; set; }
        public string Anexo { get; set; }
    }
}
