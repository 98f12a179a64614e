/*
 * Entity-side mirror of ICategoria with identical fields. It is based on IBaseCloudModel instead,
 * so Id, CreatedAt, UpdatedAt and Deleted come from there. PermitePush, ExigeConfirmacaoLeitura
 * and PermiteAdicionarCalendario are per-category flags.
 */
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface ICategoriaNotif : IBaseCloudModel
    {
        string CodInstituicao { get; set; }
        int CodColigada { get; set; }
        int CodFilial { get; set; }
        string IdCategoria { get; set; }
        string NivelEnsino { get; set; }
        string NomeCategoria { get; set; }
        string CorCategoria { get; set; }
        byte[] Imagem { get; set; }
        bool PermitePush { get; set; }
        bool ExigeConfirmacaoLeitura { get; set; }
        bool PermiteAdicionarCalendario { get; set; }
    }
}
