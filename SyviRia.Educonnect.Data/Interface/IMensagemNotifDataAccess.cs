using SyviRia.Educonnect.Common;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.Model;
using SyviRia.Lib.Xamarin.Data.Interface;
using System.Collections.Generic;

namespace SyviRia.Educonnect.Data.Interface
{
    /// <summary>
    /// Timeline messages, scoped by guid and filtered by user codes.
    /// </summary>
    public interface IMensagemNotifDataAccess : IRMSDataAccessBase<Model.EntityModel.Interface.IMensagemNotif>
    {
        /// <summary>
        /// Verifica se existe alguma mensagem cadastrada localmente
        /// </summary>
        bool ExisteMensagem(string guid, string codUsuario);
        /// <summary>
        /// Retorna a ultima mensagem atualizada
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="lstCodUsuario"></param>
        MensagemNotif UltimaMensagemAtualizada(string guid, List<string> lstCodUsuario);
        /// <summary>
        /// Retorna a mensagem com eu IdCloud passado como parametro
        /// </summary>
        /// <param name="id"></param>
        MensagemNotif GetByIdCloud(string id);
        /// <summary>
        /// Retorna uma lista com todas as mensagem de timeline cadastradas localmente
        /// </summary>
        List<MensagemNotifTimeline> GetMensagens(string guid, List<string> lstCodUsuario, int indiceDoRegistro = 0, int totalDeRegistros = 15);
        /// <summary>
        /// Verifica se existe alguma outra mensagem cadastrada, além da que está sendo apagada que usa essa imagem
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="idImagem"></param>
        bool ImagemAssociadaEmOutrasMensagens(string guid, string idImagem, string codUsuario);
        /// <summary>
        /// Deleta as mensagens do guid passado como parametro
        /// </summary>
        /// <param name="guid"></param>
        int DeleteAll(string guid);
        /// <summary>
        /// Retorna todas as mensagens que possuam a busca ou o filtro.
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="lstCodUsuario"></param>
        /// <param name="textoBusca"></param>
        /// <param name="filtroAvancado"></param>
        List<MensagemNotifTimeline> GetMensagensPorBuscaOuFiltro(string guid, List<string> lstCodUsuario, string textoBusca, FiltroTimeline filtroAvancado);
        /// <summary>
        /// Retorna o total de mensagens que não foram lidas
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="lstCodUsuario"></param>
        int GetTotalDeMensagensNaoLidas(string guid, List<string> lstCodUsuario);
    }
}
