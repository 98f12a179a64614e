/*
 * Identifies a conversation by a user code and integer room, company, branch and level codes,
 * which default to zero when unset.
 */
namespace SyviRia.Educonnect.Model.DTO
{
    public class MsgPessoalExcluirConversaSalaAtendimentoDTO
    {
        public string UserCode { get; set; }

        public int RoomCode { get; set; }

        public int CompanyCode { get; set; }

        public int BranchCode { get; set; }

        public int LevelEducationCode { get; set; }
    }
}
