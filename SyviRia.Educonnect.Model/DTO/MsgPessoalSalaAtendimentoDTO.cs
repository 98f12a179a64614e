/*
 * Describes a service room with lowercase properties, all codes held as strings, plus names, a
 * description and an active flag that defaults to false.
 */
namespace SyviRia.Educonnect.Model.DTO
{
    public class MsgPessoalSalaAtendimentoDTO
    {
        public string internalId { get; set; }
        public string companyCode { get; set; }
        public string branchCode { get; set; }
        public string levelEducationCode { get; set; }
        public string roomCode { get; set; }
        public string room { get; set; }
        public string roomDescription { get; set; }
        public bool active { get; set; }

    }
}
