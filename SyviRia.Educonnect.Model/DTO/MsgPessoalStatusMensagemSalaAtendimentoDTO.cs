/*
 * Requests a read or deleted status change for messages, either one through SingleMessageUpdate or
 * many through BatchMessageUpdate, each identified by MessageId and UserMessageId.
 */
using System;
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class MsgPessoalStatusMensagemSalaAtendimentoDTO
    {
        public Nullable<bool> SetRead { get; set; }
        public Nullable<bool> SetDeleted { get; set; }

        /// <summary>
        /// Internal, so code outside this assembly can neither set nor read these room coordinates.
        /// </summary>
        internal Nullable<int> RoomCode { get; set; }
        internal Nullable<int> CompanyCode { get; set; }
        internal Nullable<int> BranchCode { get; set; }
        internal Nullable<int> LevelEducationCode { get; set; }

        public MsgPessoalMensagemUsuarioSalaAtendimentoDTO SingleMessageUpdate { get; set; }
        public List<MsgPessoalMensagemUsuarioSalaAtendimentoDTO> BatchMessageUpdate { get; set; }
    }

    public class MsgPessoalMensagemUsuarioSalaAtendimentoDTO
    {
        public int MessageId { get; set; }
        public int UserMessageId { get; set; }
    }
}
