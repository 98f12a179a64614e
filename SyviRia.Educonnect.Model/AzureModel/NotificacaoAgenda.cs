using SyviRia.Lib.Xamarin.Model;
using Xamarin.Forms;

namespace SyviRia.Educonnect.Model.AzureModel
{
    /// <summary>
    /// Plain payload for an agenda alert, with no base model, so it has no Id, version or sync
    /// fields of its own.
    /// </summary>
    public class NotificacaoAgenda
	{
		//CODIGOAGENDA					INT							N						X					
		public int CodigoAgenda { get; set; }

		//ASSUNTO						VARCHAR(100)				S						X					
		public string Assunto { get; set; }

		//MENSAGEM						VARCHAR(500)				S						X					
		public string Mensagem { get; set; }

		//RA							VARCHAR(20)					S						X					
		public string RA { get; set; }
		/// <summary>
		/// Has no column note; it names the user who receives the alert, next to the student's RA.
		/// </summary>
		public string CodUsrDestino { get; set; }

        //CODINSTITUICAO				VARCHAR(50)					N						X	
        public string CodInstituicao { get; set; }

    }
}
