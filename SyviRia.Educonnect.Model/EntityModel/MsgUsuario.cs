/*
 * Maps a local user to the USUARIO table under an auto-increment _id. Whether the user is a
 * student is worked out from RA, and the two context lists exist only in memory.
 */
using System;
using System.Collections.Generic;
using SQLite;
using SyviRia.Educonnect.Model.DTO;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// A user of the local-users database (students, guardians, teachers).
    /// </summary>
    [Table("USUARIO")]
    public class MsgUsuario : RMSModelBase, IMsgUsuario
    {
        [PrimaryKey, AutoIncrement, Column("_id")]
        public override int _id { get => base._id; set => base._id = value; }

        public int CodColigada { get; set; }
        public string RA { get; set; }
        public string CodUsuario { get; set; }
        public string Nome { get; set; }
        public byte[] Imagem { get; set; }
        public string TipoResponsavel { get; set; }
        public int IdTurmaDisc { get; set; }
        /// <summary>
        /// Nullable, so a user without a birth date is stored as NULL rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? DataNascimento { get; set; }

        /// <summary>
        /// Students are the users with an RA.
        /// </summary>
        public bool IsAluno => !string.IsNullOrEmpty(RA);

        /// <summary>
        /// [Ignore] keeps this list out of the table. It is never saved, and after each read it is
        /// null until code fills it.
        /// </summary>
        [Ignore]
        public List<EduContextUserDTO> ContextosPermitidos { get; set; }

        [Ignore]
        public List<ContextoAlunoDTO> ContextosAluno { get; set; }
    }
}
