using SyviRia.Educonnect.Model.EntityModel.Interface;

namespace SyviRia.Educonnect.Model.EntityModel
{
	/// <summary>
	/// Implementação de ICategoriaNotif
	/// </summary>
	public class CategoriaNotif : BaseCloudModel, ICategoriaNotif
	{
		#region ICategoriaNotif Properties

		/// <summary>
		/// Código da Instituição
		/// </summary>
		public string CodInstituicao { get; set; }

		/// <summary>
		/// Código da coligada
		/// </summary>
		public int CodColigada { get; set; }

		/// <summary>
		/// Código da Filial
		/// </summary>
		public int CodFilial { get; set; }

		/// <summary>
		/// Id da Categoria
		/// </summary>
		public string IdCategoria { get; set; }

		/// <summary>
		/// Nome do Nivel de Ensino
		/// </summary>
		public string NivelEnsino { get; set; }

		/// <summary>
		/// Nome da Categoria
		/// </summary>
		public string NomeCategoria { get; set; }

		/// <summary>
		/// Cor da Categoria
		/// </summary>
		public string CorCategoria { get; set; }

		/// <summary>
		/// Logo da instituição
		/// </summary>
		public byte[] Imagem { get; set; }

		/// <summary>
		/// Permite Push
		/// </summary>
		public bool PermitePush { get; set; }

		/// <summary>
		/// Exigir confirmação de Leitura
		/// </summary>
		public bool ExigeConfirmacaoLeitura { get; set; }

		/// <summary>
		/// Permite Adicionar Calendario
		/// </summary>
		public bool PermiteAdicionarCalendario { get; set; }

		#endregion ICategoriaNotif Properties
	}

	/// <summary>
	/// Categoria utilizada nos filtros 
	/// </summary>
	public class CategoriaNotifFiltro : CategoriaNotif
	{
		/// <summary>
		/// Total de mensagens da categoria
		/// </summary>
		public int TotalMensagens { get; set; }
	}
}
