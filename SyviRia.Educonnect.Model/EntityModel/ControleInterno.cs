using SyviRia.Educonnect.Model.EntityModel.Interface;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// Implementação da Interface IControleInterno
    /// </summary>
    public class ControleInterno : IControleInterno
    {
        /// <summary>
        /// Id do Dispositivo Móvel
        /// </summary>
        public string InstallationId { get; set; }

        /// <summary>
        /// Stored beside InstallationId. No format is enforced.
        /// </summary>
        public string RegistrationID { get; set; }
    }
}
