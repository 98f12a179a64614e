/*
 * Defines a message category stored in Azure, scoped by CodInstituicao, CodColigada and CodFilial,
 * with a name, a color, image bytes and three per-category flags for push, read confirmation and
 * calendar add. ICategoriaNotif repeats these fields on a different base.
 */
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.AzureModel.Interface
{
    public interface ICategoria : IRMSAzureModelBase, IRMSModel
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
