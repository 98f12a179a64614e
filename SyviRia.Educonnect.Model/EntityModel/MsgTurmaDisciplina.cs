using SQLite;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// A class discipline. A managing class (gerencial) groups other classes: each of them carries
    /// its id in IdTurmaDiscGerencial, and the managing class carries its own.
    /// </summary>
    [Table("TURMADISCIPLINA")]
    public class MsgTurmaDisciplina : RMSModelBase, IMsgTurmaDisciplina
    {
        /// <summary>
        /// Value of Origem for a class reached through a guardian's student, not taught by the user.
        /// </summary>
        public const string OrigemResponsavelValor = "R";

        [PrimaryKey, AutoIncrement, Column("_id")]
        public override int _id { get => base._id; set => base._id = value; }

        public int CodColigada { get; set; }
        public int IdTurmaDisc { get; set; }
        public int CodFilial { get; set; }
        public int CodTipoCurso { get; set; }
        public int IdPerlet { get; set; }
        public string CodPerlet { get; set; }
        public string Filial { get; set; }
        public string CodCurso { get; set; }
        public string Curso { get; set; }
        public string CodHabilitacao { get; set; }
        public string Habilitacao { get; set; }
        public int CodTurno { get; set; }
        public string Turno { get; set; }
        public string CodTurma { get; set; }
        public string CodDisc { get; set; }
        public string Disciplina { get; set; }
        public string Encerrado { get; set; }
        public int? CodAgenda { get; set; }
        public string Apresentacao { get; set; }
        public int IdTurmaDiscGerencial { get; set; }

        /// <summary>
        /// 1 when the managing class is used in place of the classes it groups, 0 when it is not.
        /// </summary>
        public int UtilizaTurmaDiscGerencial { get; set; }

        public string Origem { get; set; }

        public bool IsTurmaDiscGerencial() => IdTurmaDiscGerencial > 0 && IdTurmaDiscGerencial == IdTurmaDisc;

        public bool OrigemResponsavel() => Origem == OrigemResponsavelValor;
    }
}
