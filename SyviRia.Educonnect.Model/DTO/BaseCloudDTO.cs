namespace SyviRia.Educonnect.Model.DTO
{
    /// <summary>
    /// Base of the DTOs of the cloud tables' rows (MensagemDTO, MensagemAnexoDTO, ParametrosDTO, RespostaEnqueteDTO).
    /// </summary>
    public class BaseCloudDTO
    {
    }
}
