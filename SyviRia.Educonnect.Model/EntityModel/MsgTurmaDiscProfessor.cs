using SQLite;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// A teacher's link to a class discipline, for one student (Ra) or for the whole class.
    /// </summary>
    [Table("TURMADISCPROFESSOR")]
    public class MsgTurmaDiscProfessor : RMSModelBase, IMsgTurmaDiscProfessor
    {
        [PrimaryKey, AutoIncrement, Column("_id")]
        public override int _id { get => base._id; set => base._id = value; }

        public int CodColigada { get; set; }
        public int IdTurmaDisc { get; set; }
        public string CodUsuarioProfessor { get; set; }
        public int EmCurso { get; set; }
        public string Ra { get; set; }
        public string CodProf { get; set; }
    }
}
