/*
 * Defines an attachment of a personal message: a numeric id, a file name, a local path, the size
 * held as a string, and state flags.
 */
using SyviRia.Lib.Xamarin.Model.Interface;
using Xamarin.Forms;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IMsgPessoalAttachment : IRMSModelBase, IRMSModel
    {
        //IDMSGPESSOALANEXO	INT	IDENTITY	NOT NULL,
        int IdMsgPessoalAnexo { get; set; }
        //NOMEARQUIVO		VARCHAR(100)
        string NomeArquivo { get; set; }
        //LOCALPATH		VARCHAR(500)
        string LocalPath { get; set; }
        //TAMANHOARQUIVO	VARCHAR(MAX)
        string TamanhoArquivo { get; set; }
        bool AnexoSalaAtendimento { get; set; }
        bool isDownloading { get; set; }
        /// <summary>
        /// Read-only through this contract; implementations decide how IsImage is determined.
        /// </summary>
        bool IsImage { get; }
    }
}
