using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    /// <summary>
    /// One recipient of a personal message, with that recipient's read state.
    /// </summary>
    public interface   IMsgDestinatario : IRMSModelBase, IRMSModel
    {        
        //USUARIO
        //CODUSUARIO		VARCHAR(20) NOT NULL,
        string CodUsuario { get; set; }
        //NOME			VARCHAR(100),
        string Nome { get; set; }
        //IMAGEMEDUCACRM	IMAGE,
        byte[] Imagem { get; set; }
        //MSGPESSOAL
        //IDMSGPESSOAL	INT	IDENTITY  NOT NULL, 
        int IdMsgPessoal { get; set; }
		//MENSAGEMLIDA		BOOLEAN,
		bool MensagemLida { get; set; }
	}
}
