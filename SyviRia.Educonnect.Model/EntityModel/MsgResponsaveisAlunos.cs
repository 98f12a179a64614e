using SQLite;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// Links a guardian to a student, by the student's user code or by company and RA.
    /// </summary>
    [Table("RESPONSAVELALUNO")]
    public class MsgResponsaveisAlunos : RMSModelBase, IMsgResponsaveisAlunos
    {
        [PrimaryKey, AutoIncrement, Column("_id")]
        public override int _id { get => base._id; set => base._id = value; }

        public string CodUsuarioAluno { get; set; }
        public string CodUsuarioResponsavel { get; set; }
        public string TipoResponsavel { get; set; }
        public int CodColigada { get; set; }
        public string RA { get; set; }
    }
}
