using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Model;
using SQLite;

namespace SyviRia.Educonnect.Model.EntityModel
{
	/// <summary>
	/// Relaciona a mensagem ao evento do calendário (Implementação da Interface IEventoMensagem)
	/// </summary>
	[Table("EventoMensagem")]
	public class EventoMensagem : RMSModelBase, IEventoMensagem
	{
		#region IEventoMensagem Properties

		/// <summary>
		/// ID do Registro
		/// </summary>
		[PrimaryKey, AutoIncrement, Column("_id")]
		public override int _id { get => base._id; set => base._id = value; }

		/// <summary>
		/// Id do registro da Tabela EduCmsAgendaDiaHistorico
		/// Tabela que tem o registro do evento no banco
		/// </summary>
		public string IdMensagemIndividual { get; set; }

		/// <summary>
		/// Id do Evento no Calendario do Dispositivo
		/// </summary>
		public string IdEventoCalendario { get; set; } = "-1";

		#endregion IEventoMensagem Properties
	}
}
