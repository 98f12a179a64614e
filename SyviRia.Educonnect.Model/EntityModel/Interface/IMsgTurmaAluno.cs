/*
 * Maps a student RA within a coligada to an IdTurmaDisc held as a string.
 */
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IMsgTurmaAluno : IRMSModelBase, IRMSModel
    {
        int CodColigada { get; set; }
        string RA { get; set; }
        string IdTurmaDisc { get; set; }
    }
}
