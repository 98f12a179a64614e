/*
 * Maps one link between an RA and an IdTurmaDisc to the TURMADISCALUNO table. It is keyed by an
 * auto-increment _id, so nothing here stops the same link from being stored twice.
 */
using SQLite;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// A student (RA) enrolled in a class discipline.
    /// </summary>
    [Table("TURMADISCALUNO")]
    public class MsgTurmaAluno : RMSModelBase, IMsgTurmaAluno
    {
        [PrimaryKey, AutoIncrement, Column("_id")]
        public override int _id { get => base._id; set => base._id = value; }

        public int CodColigada { get; set; }
        public string RA { get; set; }
        public string IdTurmaDisc { get; set; }
    }
}
