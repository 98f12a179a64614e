/*
 * Entity-side mirror of IMensagemIndividual, with the same fields in the same order. It is based
 * on IBaseCloudModel instead of IRMSAzureModelBase, so Id, CreatedAt, UpdatedAt and Deleted come
 * from there.
 */
using SyviRia.Lib.Xamarin.Model.Interface;
using System;
using Xamarin.Forms;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IMensagemNotif : IBaseCloudModel
    {
        string CodInstituicao { get; set; }
        int CodColigada { get; set; }
        int CodFilial { get; set; }
        string IdCategoria { get; set; }
        string NivelEnsino { get; set; }
        string IdImagem { get; set; }
        DateTimeOffset DataEnvioMensagem { get; set; }
        string CodUsuario { get; set; }
        string LinkAcao { get; set; }
        string TipoNotificacao { get; set; }
        string Assunto { get; set; }
        string Texto { get; set; }
        string TextoPush { get; set; }
        /// <summary>
        /// Non-nullable, unlike the inherited CreatedAt, so an unset value is
        /// default(DateTimeOffset) rather than null.
        /// </summary>
        DateTimeOffset DataExpiracao { get; set; }
        string OpcoesVotacaoEnquete { get; set; }
        string IdMensagemComum { get; set; }
        bool MensagemLida { get; set; }
        string LinkAcaoLabel { get; set; }
        string LinkAcaoIconText { get; set; }
        string IdAnexo { get; set; }

    }
}
