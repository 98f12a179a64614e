using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Model;
using SQLite;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// Gerenciar as configurações do app (Implementação da Interface IConfig)
    /// </summary>
	[Table("Config")]
    public class Config : RMSModelBase, IConfig
    {
        /// <summary>
        /// ID do Registro
        /// </summary>
        [PrimaryKey, AutoIncrement, Column("_id")]
        public override int _id { get => base._id; set => base._id = value; }
		/// <summary>
		/// Addresses filled from the institution lookup response.
		/// </summary>
		private string _host;
		private string _aPIAdrres;
		private string _azureAddress;
		private string _guid;
		/// <summary>
		/// Expected range is above 0 and up to 4, but nothing here enforces it.
		/// </summary>
		private int _precisaoGPS;
		/// <summary>
		/// Timeout for reading the location, in minutes.
		/// </summary>
		private int _timeoutGPS;
		private bool isCurrentConfig;
		/// <summary>
		/// Interval in minutes. 0 turns the background run off.
		/// </summary>
		private int intervaloExecucaoServicoBackground;
		private int horaExecucaoServicoBackground;
		/// <summary>
		/// Agenda reminder time, 15 by default.
		/// </summary>
		private int _eventTimeReminder = 15;
		private string _guidDefault;

		/// <summary>
		/// Host do servidor obtido após retorno do serviço 'CodigoInstituicao/{instituicao}'
		/// </summary>
		public string Host { get =>  _host; set => _host = value; }
		
		/// <summary>
		/// Endereço da API obtido após retorno do serviço 'CodigoInstituicao/{instituicao}'
		/// </summary>
		public string APIAdrres { get => _aPIAdrres; set => _aPIAdrres = value; }
		
		/// <summary>
		/// Endereço do Azure obtido após retorno do serviço 'CodigoInstituicao/{instituicao}'
		/// </summary>
		public string AzureAddress { get => _azureAddress; set => _azureAddress = value; }
		
		/// <summary>
		/// GUID do Usuário
		/// </summary>
		public string GUID { get => _guid; set => _guid = value; }

		/// <summary>
		/// Precisão da geolocalização em numero acima de 0 e até 4
		/// </summary>
		public int PrecisaoGPS { get => _precisaoGPS; set => _precisaoGPS = value; }
		
		/// <summary>
		/// Tempo limite para leitura da geolocalização em minutos.
		/// </summary>
		public int TimeoutGPS { get => _timeoutGPS; set => _timeoutGPS = value; }

		/// <summary>
		/// Tempo de notificação na agenda
		/// </summary>
		public int EventTimeReminder { get => _eventTimeReminder; set => _eventTimeReminder = value; }

		/// <summary>
		/// Seta se essa configuração é a atual do aplicativo
		/// </summary>
		public bool IsCurrentConfig { get => isCurrentConfig; set => isCurrentConfig = value; }

		/// <summary>
		/// Intervalo para execução do background em minutos.
		/// 0 = Desativado
		/// </summary>
		public int InterValoExecucaoBackground { get => intervaloExecucaoServicoBackground;
			set => intervaloExecucaoServicoBackground = value; }

		/// <summary>
		/// Hora para iniciar a execução do background
		/// </summary>
		public int HoraInicioExecucaoServicoBackground { get => horaExecucaoServicoBackground;
			set => horaExecucaoServicoBackground = value; }

		/// <summary>
		/// GuidPadrao vindo do APK
		/// </summary>
		public string GUIDDefault { get => _guidDefault; set => _guidDefault = value; }
	}
}
