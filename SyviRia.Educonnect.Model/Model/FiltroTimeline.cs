using System;
using System.Collections.Generic;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.Enums;

namespace SyviRia.Educonnect.Model.Model
{
	/// <summary>
	/// Timeline filter selection: the filters to show, a date range and the available categories.
	/// Nothing here checks that DataInicio comes before DataFim.
	/// </summary>
	public class FiltroTimeline
	{
		/// <summary>
		/// Filtros a serem exibidos
		/// </summary>
		public List<FiltroTimelineV2Enum> Filtros { get; set; }

		/// <summary>
		/// Data inicial do filtro
		/// </summary>
		public DateTime DataInicio { get; set; }

		/// <summary>
		/// Data final do filtro
		/// </summary>
		public DateTime DataFim { get; set; }

		/// <summary>
		/// Categorias disponíveis para filtro
		/// </summary>
		public List<CategoriaNotif> Categorias { get; set; }
	}
}
