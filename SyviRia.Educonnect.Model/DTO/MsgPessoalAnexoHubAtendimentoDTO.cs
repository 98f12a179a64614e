/*
 * Describes a hub attachment by path, integer id and integer size.
 */
namespace SyviRia.Educonnect.Model.DTO
{
    public class MsgPessoalAnexoHubAtendimentoDTO
    {
        public string FilePath { get; set; }
        public int FileId { get; set; }
        public int FileSize { get; set; }
    }
}
