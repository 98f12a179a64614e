/*
 * Stores the signed-in user in the mobile database under an auto-increment _id. Identity,
 * institution scope and tokens are columns, and two context lists are skipped by SQLite.
 * EduConnectSettings counts the session as signed in only while CodUsuario is non-empty, and it
 * uses the same value as the push tag.
 */
using System.Collections.Generic;
using SQLite;
using SyviRia.Educonnect.Model.DTO;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// The signed-in user, kept in the mobile database.
    /// </summary>
    public class Usuario : RMSModelBase, IUsuario
    {
        [PrimaryKey, AutoIncrement, Column("_id")]
        public override int _id { get => base._id; set => base._id = value; }

        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string NivelEnsino { get; set; }
        public string CodUsuario { get; set; }
        public string CodUsuarioInformado { get; set; }
        public string NomeUsuario { get; set; }
        public string Senha { get; set; }
        public byte[] ImagemUsuario { get; set; }
        /// <summary>
        /// TipoUsuario is an int, while TipoUsuarioMsgPessoal is a separate string column; setting
        /// one does not change the other.
        /// </summary>
        public int TipoUsuario { get; set; }
        public string CodUsuarioResponsavel { get; set; }
        public string Token { get; set; }
        public string CodDispostivo { get; set; }
        public string CodDepentente { get; set; }
        public string DadosAcademicos { get; set; }
        public string TokenRM { get; set; }
        public string TipoUsuarioMsgPessoal { get; set; }
        public string RA { get; set; }

        /// <summary>
        /// SQLite ignores both lists. After a Usuario is loaded they are null until code fills
        /// them.
        /// </summary>
        [Ignore]
        public List<ContextoAlunoDTO> ContextosAluno { get; set; }

        [Ignore]
        public List<EduContextUserDTO> ContextosPermitidos { get; set; }
    }
}
