/*
 * Links a student user code to a responsavel user code with a TipoResponsavel, plus CodColigada
 * and RA.
 */
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IMsgResponsaveisAlunos : IRMSModelBase, IRMSModel
    {
        string CodUsuarioAluno { get; set; }
        string CodUsuarioResponsavel { get; set; }
        string TipoResponsavel { get; set; }
        int CodColigada { get; set; }
        string RA { get; set; }
    }
}
