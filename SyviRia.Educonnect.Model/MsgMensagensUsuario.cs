using System;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Model;
using SQLite;

namespace SyviRia.Educonnect.Model
{

    /// <summary>
    /// Implementação de IMsgMensagensUsuario
    /// </summary>
    public class MsgMensagensUsuario : RMSModelBase, IMsgMensagensUsuario
    {
        #region IMsgMensagensUsuario Properties

        /// <summary>
        /// Identificador da Mensagem (IdMsgPessoal)
        /// </summary>
        public int? IdMsgPessoal { get; set; }

        /// <summary>
        /// Assunto da Mensagem (Assunto)
        /// </summary>
        public string Assunto { get; set; }

        /// <summary>
        /// Corpo da mensagem (Mensagem)
        /// </summary>
        public string Mensagem { get; set; }

        /// <summary>
        /// Data do envio da mensagem (DataEnvio)
        /// </summary>
        public DateTime? DataEnvio { get; set; }

        /// <summary>
        /// Indica se a mensagem foi lida (MensagemLida)
        /// </summary>
        public bool? MensagemLida { get; set; }

        /// <summary>
        /// Usuário remetente (CodUsrEnvio)
        /// </summary>
        public string CodUsrEnvio { get; set; }

        /// <summary>
        /// Usuáro de destino da mensagem (CodUsrDestino)
        /// </summary>
        public string CodUsrDestino { get; set; }

        /// <summary>
        /// Nome do remetente (NomeUsrEnvio)
        /// </summary>
        public string NomeUsrEnvio { get; set; }

        /// <summary>
        /// Nome do destinatário da mensagem (NomeUsrDestino)
        /// </summary>
        public string NomeUsrDestino { get; set; }

        #endregion IMsgMensagensUsuario Properties
	}
}
