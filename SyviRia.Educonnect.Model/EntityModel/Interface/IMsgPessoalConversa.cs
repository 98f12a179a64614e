using System;
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    /// <summary>
    /// One message in a conversation, with its attachments; ConversaSalaAtendimento marks
    /// service-room threads.
    /// </summary>
    public interface IMsgPessoalConversa : IRMSModelBase, IRMSModel
    {
        //IDMSGPESSOAL	INT	IDENTITY	NOT NULL,
        int IdMsgPessoal { get; set; }
        //ASSUNTO		VARCHAR(100),
        string Assunto { get; set; }
        //MENSAGEM		VARCHAR(1000),
        string Mensagem { get; set; }
        //DATAENVIO		DATETIME,
        DateTime DataEnvio { get; set; }
        //MENSAGEMLIDA	BOOLEAN,
        bool MensagemLida { get; set; }
        //CODUSUARIO		VARCHAR(20) NOT NULL,
        string CodUsrEnvio { get; set; }
        //CODUSUARIOAUX	VARCHAR(20),
        string CodUsrDestino { get; set; }
        //NOMEREMETENTE	VARCHAR(100) NOT NULL,
        string NomeUsrEnvio { get; set; }
        //NOMEDESTINATARIO 	VARCHAR(100),
        string NomeUsrDestino { get; set; }
        bool ConversaSalaAtendimento { get; set; }
        MsgPessoalAttachment[] Arquivos { get; set; }
    }
}
