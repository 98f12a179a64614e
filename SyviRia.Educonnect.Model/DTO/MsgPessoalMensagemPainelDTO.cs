/*
 * Summarizes one conversation for a panel list: room, sender and destination user, last message
 * text, date and read flag, unread count, subject and photo bytes.
 */
using System;

namespace SyviRia.Educonnect.Model.DTO
{
    public class MsgPessoalMensagemPainelDTO
    {
        public string InternalId { get; set; }

        public int? CompanyCode { get; set; }

        public int? BranchCode { get; set; }

        public int? LevelEducationCode { get; set; }

        public int? RoomCode { get; set; }

        public string Room { get; set; }

        public string User { get; set; }

        public string LastMessage { get; set; }

        public DateTime? LastMessageDate { get; set; }

        /// <summary>
        /// Plain bool, so an unset value reads as false.
        /// </summary>
        public bool IsLastMessageRead { get; set; }

        public byte[] UserPhoto { get; set; }

        public string UserCode { get; set; }

        public string DestinationUserCode { get; set; }

        public string DestinationUser { get; set; }

        /// <summary>
        /// Nullable, so an unknown count stays null and differs from zero.
        /// </summary>
        public int? TotalUnreadMessages { get; set; }

        public string Subject { get; set; }

        public int? IdPersonalMessage { get; set; }
    }
}
