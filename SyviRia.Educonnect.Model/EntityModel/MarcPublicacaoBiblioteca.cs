namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// Classe para informações auxiliares da busca em banco de dados 
    /// </summary>
    public class MarcPublicacaoBiblioteca
    {
        /// <summary>
        /// Gets and Sets Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets and Sets Numero
        /// </summary>
        public string Numero { get; set; }

        /// <summary>
        /// Gets and Sets Campo
        /// </summary>
        public string Campo { get; set; }
    }
}
