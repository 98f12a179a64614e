using System;
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    /// <summary>
    /// Inbox row per contact: latest message, the time of the newest one and the count of unread
    /// ones.
    /// </summary>
    public interface IMsgPessoalPainel : IRMSModelBase, IRMSModel
    {

		//USUARIO
		//CODUSUARIO	 VARCHAR(20) NOT NULL,
		string CodUsuario { get; set; }
		//NOME			 VARCHAR(100) NOT NULL,
		string Nome { get; set; }
		//IMAGEMEDUCACRM IMAGE,
		byte[] Imagem { get; set; }

		//MSGPESSOALTODOS
		//_MAX_DATAHORA	DATETIME,
		DateTime DataHora { get; set; }
		//_TotalMsgNaoLida INT
		int TotalMsgNaoLida { get; set; }


		//MSGPESSOAL
		//IDMSGPESSOAL	INT	IDENTITY	NOT NULL, 
		int IdMsgPessoal { get; set; }
		//ASSUNTO		VARCHAR(100)		NOT NULL,
		string Assunto { get; set; }
		//MENSAGEM 		VARCHAR(1000):
		string Mensagem { get; set; }
		//MSGDESTINATARIO.MENSAGEMLIDA
		bool MensagemLida { get; set; }

		//_TotalDestinatario
		int TotalDestinatario { get; set; }
	}
}
