using SyviRia.Educonnect.Model.EntityModel.Interface;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// Representa um erro não tratado
    /// </summary>
    public class ApiExceptionObject : IApiExceptionObject
    {
        /// <summary>
        /// Código do erro
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Mensagem exibido para o usuário
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Detalhamento do erro (StackTrace)
        /// </summary>
        public string DetailMessage { get; set; }

        /// <summary>
        /// Optional extra error data. It stays null when the response leaves it out.
        /// </summary>
        public string HelpUrl { get; set; }

        public string Details { get; set; }
    }
}
