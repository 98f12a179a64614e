using System;
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IMsgPessoalComunicado : IRMSModelBase, IRMSModel
    {
        //IDMSGPESSOAL	INT	IDENTITY	NOT NULL,
        int IdMsgPessoal { get; set; }
        /// <summary>
        /// Names of related parts to expand when fetching.
        /// </summary>
        string[] _expandables { get; set; }
        //ASSUNTO		VARCHAR(100),
        string Assunto { get; set; }
        //DATAHORA		DATETIME,
        DateTime DataHora { get; set; }
        //MENSAGEM		VARCHAR(1000),
        string Mensagem { get; set; }

        //MSG DESTINATARIO
        //IDMSGPESSOAL	VARCHAR(100),
        //NAO HA INFO NECESSARIA
        //MSG ANEXO
        //IDMSGPESSOAL	UNIQUE IDENTIFIER NOT NULL,
        //NAO HA INFO NECESSARIA
        MsgDestinatario[] Destinatarios { get; set; }
        //MSG ANEXO
        //IDMSGPESSOAL	UNIQUE IDENTIFIER NOT NULL,
        //NAO HA INFO NECESSARIA
        MsgPessoalAttachment[] Arquivos { get; set; }
        //_TotalDestinatario
        int TotalDestinatario { get; set; }
    }
}
